/*
 * Represents a user's profile as a list of name and value settings rather than fields. Each string
 * property reads or writes the setting whose name matches a UserSettingName member, ignoring case.
 * Fill rebuilds the list from the children of the first UserProfile element and requires a UserId
 * child, while ToXml writes each setting back as its own element. UpdateXML copies values into an
 * existing document, but only for three editable fields. The UserSettings getter creates the list
 * on first access, so the members never see a null list.
 */
using System;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Runtime.Serialization;

namespace SybeNia.Common.Entities
{
    [DataContract]
    public class UserProfile : AbstractEntity
    {
        #region Properties

        #region UserSettingName Enumeration

        /// <summary>
        /// Member names double as setting names and XML element names, matched case-insensitively
        /// by FindSetting and IsUserIdTag; renaming a member changes the XML that the matching
        /// property reads and writes.
        /// </summary>
        [Obfuscation(Exclude = true)]
        enum UserSettingName
        {
            UserId,
            FirstName,
            LastName,
            AddressLine1,
            AddressLine2,
            AddressLine3,
            Email,
            Phone,
            ZipCode,
            City,
            CountryCode,
            PreferredLanguageCode,
            PreferredLanguageCode2,
            Authentication,
            UnitSystem,
        }
        #endregion UserSettingName Enumeration

        #region Field declarations
        /// <summary>
        /// This backing list becomes null after Clear; the UserSettings getter recreates it empty
        /// on the next access.
        /// </summary>
        private UserSettings _userSettings;
        #endregion Field declarations

        #region Public property accessors
        [DataMember]
        public UserSettings UserSettings 
        { 
            get 
            {
                return this._userSettings ?? (this._userSettings = new UserSettings()); 
            }
            set { _userSettings = value; }
        }
        /// <summary>
        /// UserID, like every accessor below, is a view over UserSettings. Reading returns null
        /// when no setting matches, and writing adds a setting or updates the first match.
        /// </summary>
        [DataMember]
        public string UserID 
        {
            get 
            {
                return FindSettingValue(UserSettingName.UserId); 
            }
            set
            {
                SetEditableProperty(UserSettingName.UserId, value);
            }
        }
        [DataMember]
        public string FirstName 
        {
            get 
            {
                return FindSettingValue(UserSettingName.FirstName); 
            }
            set
            {
                SetEditableProperty(UserSettingName.FirstName, value);
            }
        }
        [DataMember]
        public string LastName
        {
            get
            {
                return FindSettingValue(UserSettingName.LastName);
            }
            set
            {
                SetEditableProperty(UserSettingName.LastName, value);
            }
        }
        [DataMember]
        public string AddressLine1
        {
            get
            {
                return FindSettingValue(UserSettingName.AddressLine1);
            }
            set
            {
                SetEditableProperty(UserSettingName.AddressLine1, value);
            }
        }
        [DataMember]
        public string AddressLine2
        {
            get
            {
                return FindSettingValue(UserSettingName.AddressLine2);
            }
            set
            {
                SetEditableProperty(UserSettingName.AddressLine2, value);
            }
        }
        [DataMember]
        public string AddressLine3
        {
            get
            {
                return FindSettingValue(UserSettingName.AddressLine3);
            }
            set
            {
                SetEditableProperty(UserSettingName.AddressLine3, value);
            }
        }
        [DataMember]
        public string Email
        {
            get
            {
                return FindSettingValue(UserSettingName.Email);
            }
            set
            {
                SetEditableProperty(UserSettingName.Email, value);
            }
        }
        [DataMember]
        public string Phone
        {
            get
            {
                return FindSettingValue(UserSettingName.Phone);
            }
            set
            {
                SetEditableProperty(UserSettingName.Phone, value);
            }
        }
        [DataMember]
        public string ZipCode
        {
            get
            {
                return FindSettingValue(UserSettingName.ZipCode);
            }
            set
            {
                SetEditableProperty(UserSettingName.ZipCode, value);
            }
        }
        [DataMember]
        public string City
        {
            get
            {
                return FindSettingValue(UserSettingName.City);
            }
            set
            {
                SetEditableProperty(UserSettingName.City, value);
            }
        }
        [DataMember]
        public string CountryCode
        {
            get
            {
                return FindSettingValue(UserSettingName.CountryCode);
            }
            set
            {
                SetEditableProperty(UserSettingName.CountryCode, value);
            }
        }
        [DataMember]
        public string PreferredLanguageCode
        {
            get
            {
                return FindSettingValue(UserSettingName.PreferredLanguageCode);
            }
            set
            {
                SetEditableProperty(UserSettingName.PreferredLanguageCode, value);
            }
        }
        [DataMember]
        public string PreferredLanguageCode2
        {
            get
            {
                return FindSettingValue(UserSettingName.PreferredLanguageCode2);
            }
            set
            {
                SetEditableProperty(UserSettingName.PreferredLanguageCode2, value);
            }
        }
        [DataMember]
        public string Authentication
        {
            get
            {
                return FindSettingValue(UserSettingName.Authentication);
            }
            set
            {
                SetEditableProperty(UserSettingName.Authentication, value);
            }
        }
        [DataMember]
        public string UnitSystem
        {
            get
            {
                return FindSettingValue(UserSettingName.UnitSystem);
            }
            set
            {
                SetEditableProperty(UserSettingName.UnitSystem, value);
            }
        }
        #endregion Public property accessors
        #endregion Properties

        #region Methods
        #region Constructors
        public UserProfile()
            : base()
        {
        }

        public UserProfile(string xml)
            : this()
        {
            Fill(xml);
        }

        /// <summary>
        /// Throws only when both ids are non-null and differ, for example u1 against u2, and the
        /// comparison is case-sensitive. Blank xml leaves UserID null, which skips the check.
        /// </summary>
        public UserProfile(string xml, string userID)
            : this(xml)
        {
            if (userID != null && this.UserID != null && userID != this.UserID)
                throw new ArgumentException("The supplied UserID does not match the inner xml data.");
        }
        #endregion Constructors

        #region Private helper methods

        #region Settings    Find
        /// <summary>
        /// Returns null both when no setting matches and when the matching setting's value is null.
        /// </summary>
        private string FindSettingValue(UserSettingName name)
        {
            UserSetting setting = FindSetting(name);
            if (setting == null)
            {
                return null;
            }
            return setting.Value;
        }

        /// <summary>
        /// Linear search that returns the first setting whose name equals the enum name ignoring
        /// case. For example, a setting named EMAIL matches Email. Settings with null or empty
        /// names are skipped, and duplicates after the first are never reached.
        /// </summary>
        private UserSetting FindSetting(UserSettingName name)
        {
            foreach (UserSetting setting in this.UserSettings)
            {
                if (setting.Name != null && String.IsNullOrEmpty(setting.Name) == false && setting.Name.ToUpper() == name.ToString().ToUpper())
                    return setting;
            }
            return null;
        }
        #endregion Settings    Find

        #region Set property
        /// <summary>
        /// When nothing matches, adds a setting named after the enum member; otherwise it
        /// overwrites the first match's value and keeps that setting's existing name casing, so a
        /// loaded email element is written back as email.
        /// </summary>
        private void SetEditableProperty(UserSettingName name, string aValue)
        {
            UserSetting setting = FindSetting(name);
            if (setting == null)
            {
                setting = new UserSetting(name.ToString(), aValue);
                this.UserSettings.Add(setting);
            }
            else
                setting.Value = aValue;
        }
        #endregion Set property
        #endregion Private helper methods

        #region Public external helper methods.
        /// <summary>
        /// This function will not create any new settings. Only update the existent settings in the xml with the provided Userprofile
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="userProfile"></param>
        /// <returns></returns>
        public static string UpdateXML(string xml, UserProfile userProfile)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);

            // Requires exactly one UserProfile element anywhere in the document; zero or several
            // throw ApplicationException.
            XmlNodeList nodes = doc.GetElementsByTagName(userProfile.RootElementName);
            if(nodes.Count != 1)
            {
                throw new ApplicationException("XML structure unknown.");
            }
            nodes = nodes.Item(0).ChildNodes;
            
            // For each setting, the inner loop stops at the first child whose name matches exactly
            // and case-sensitively, unlike FindSetting, and only if IsEditableField accepts it.
            // Children without a matching setting keep their text.
            foreach (UserSetting setting in userProfile.UserSettings )
            {
                foreach (XmlNode node in nodes)
                {
                    if ( IsEditableField(node.Name) && setting.Name == node.Name)
                    {
                        // Assigning InnerText replaces the element's existing content with this
                        // text.
                        node.InnerText = setting.Value;
                        break;
                    }
                }
            }
            // Returns the markup of the whole modified document, not just the UserProfile element.
            return doc.InnerXml;
        }

        /// <summary>
        /// A case-insensitive whitelist makes UnitSystem, PreferredLanguageCode and
        /// PreferredLanguageCode2 the only names UpdateXML will change; a null name is rejected.
        /// </summary>
        private static bool IsEditableField(string fieldName)
        {
            if (fieldName == null)
                return false;
            else
                return fieldName.ToUpper() == "UnitSystem".ToUpper() || fieldName.ToUpper() == "PreferredLanguageCode".ToUpper() || fieldName.ToUpper() == "PreferredLanguageCode2".ToUpper();
        }

        #endregion

        #endregion Methods

        #region AbstractEntity members
        [DataMember]
        public override string RootElementName
        {
            get{return "UserProfile";}
        }

        /// <summary>
        /// Reading UserSettings creates the list if needed. An empty list yields TagUtils.Empty for
        /// the root name; otherwise each setting's ToXml output is appended in list order between
        /// the root tags.
        /// </summary>
        public override string ToXml()
        {
            if (this.UserSettings.Count < 1)
                return TagUtils.Empty(RootElementName);

            StringBuilder sb = new StringBuilder();
            sb.Append(RootTagStart);

            foreach (UserSetting setting in this.UserSettings)
            {
                sb.Append(setting.ToXml());
            }
            sb.Append(RootTagEnd);
            return sb.ToString();
        }

        /// <summary>
        /// Drops the whole list, so every property reads null until a setting is added again.
        /// </summary>
        public override void Clear()
        {
            _userSettings = null;
        }

        public sealed override void Fill(string xml)
        {
            // Clearing first makes Fill replace the settings rather than merge them; blank input
            // then returns with an empty profile and no error.
            Clear();

            if (xml == null || xml.Trim() == "")
                return;

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);

            // Uses the first UserProfile element at any depth; if none exists, it throws
            // ArgumentException naming the root.
            XmlNodeList nodes = doc.GetElementsByTagName(RootElementName);
            if (nodes.Count < 1)
                throw new ArgumentException("Xml did not contain " + RootElementName + ".");
            nodes = nodes.Item(0).ChildNodes;
            bool foundUserId = false;
            // Every child node becomes a setting, whether or not its name is known, so unknown
            // elements survive a round trip through ToXml. Duplicate names are all kept, although
            // the properties only see the first one.
            foreach (XmlNode node in nodes)
            {
                if (UserProfile.IsUserIdTag(node.Name))
                    foundUserId = true;
                this.UserSettings.Add(new UserSetting(node.Name, node.InnerText));
            }
            // This check runs after all children are added, so when it throws the list is already
            // filled.
            if (foundUserId == false)
                throw new ArgumentException("Xml did not contain userid.");
        }

        /// <summary>
        /// Compares the name with UserId ignoring case, so USERID or userid also count; null never
        /// matches.
        /// </summary>
        private static bool IsUserIdTag(string name)
        {
            return name != null && (UserProfile.UserSettingName.UserId).ToString().ToUpper() == name.ToUpper();
        }

        #endregion AbstractEntity members


    }
}

/*
 * Represents one partner setting, made of an id, a value, a description and an application id, and
 * converts it to and from a PartnerSetting XML element. ToXml escapes every field and always
 * writes the id and value elements, even when they are null. It writes the description and
 * application id only when they are non-empty. Fill reads the first PartnerSetting element and
 * assigns its children by name. PartnerSettings calls GetRootElementName to find these elements
 * inside a larger document.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.Runtime.Serialization;

namespace SybeNia.Common.Entities
{
    [DataContract]
    public class PartnerSetting : AbstractEntity
    {
        /// <summary>
        /// Tag strings stay null until InitTagValues runs at the start of ToXml.
        /// </summary>
        private string TAG_ID = null;
        private string TAG_ID_END = null;

        private string TAG_VALUE = null;
        private string TAG_VALUE_END = null;

        private string TAG_DESCR = null;
        private string TAG_DESCR_END = null;

        private string TAG_APPID = null;
        private string TAG_APPID_END = null;


        /// <summary>
        /// Fill switches on these names and InitTagValues builds its tags from them, so a change
        /// here alters both directions of the XML mapping.
        /// </summary>
        public const string ELEMENT_ID = "PartnerSettingId";
        public const string ELEMENT_VALUE = "PartnerSettingValue";
        public const string ELEMENT_APPID = "AppId";
        public const string ELEMENT_DESCRIPTION = "PartnerSettingDescription";

        #region Constructors and initialization

        public PartnerSetting()
        {
        }

        public PartnerSetting(string id, string val, string description, string appid)
        {
            this.ID = id;
            this.Value = val;
            this.Description = description;
            this.AppId = appid;
        }

        /// <summary>
        /// No Clear runs first, but on a freshly constructed object every property is already null.
        /// </summary>
        public PartnerSetting(string xml)
        {
            Fill(xml);
        }

        private void InitTagValues()
        {
            TAG_ID = TagUtils.Start(ELEMENT_ID);
            TAG_ID_END = TagUtils.End(ELEMENT_ID);

            TAG_VALUE = TagUtils.Start(ELEMENT_VALUE);
            TAG_VALUE_END = TagUtils.End(ELEMENT_VALUE);

            TAG_DESCR = TagUtils.Start(ELEMENT_DESCRIPTION);
            TAG_DESCR_END = TagUtils.End(ELEMENT_DESCRIPTION);

            TAG_APPID = TagUtils.Start(ELEMENT_APPID);
            TAG_APPID_END = TagUtils.End(ELEMENT_APPID);
        }

        /// <summary>
        /// Builds a temporary instance only to read the virtual RootElementName, which yields
        /// "PartnerSetting".
        /// </summary>
        public static string GetRootElementName()
        {
            PartnerSetting ps = new PartnerSetting();
            return ps.RootElementName;
        }

        #endregion Constructors and initialization

        #region PartnerSetting specific properties
               
        [DataMember]
        public string Value { get; set; }
        [DataMember]
        public string ID { get; set; }
        [DataMember]
        public string Description { get; set; }
        /// <summary>
        /// XmlIgnore affects only XmlSerializer. Without a DataMember attribute, the data contract
        /// serializer also skips this property. ToXml and Fill still carry it.
        /// </summary>
        [XmlIgnore]
        public string AppId { get; set; }
        #endregion PartnerSetting specific properties

        #region AbstractEntity members

        public override string RootElementName
        {
            get
            {
                return "PartnerSetting";
            }
        }

        /// <summary>
        /// Reads the first PartnerSetting element at any depth. If no such element exists, Item(0)
        /// returns null and reading ChildNodes throws; null xml makes LoadXml throw.
        /// </summary>
        public sealed override void Fill(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);

            XmlNodeList nodes = doc.GetElementsByTagName(RootElementName);

            nodes = nodes.Item(0).ChildNodes;
            foreach (XmlNode node in nodes)
            {
                // Non-element children and unknown names hit the default case and are ignored; a
                // repeated element overwrites the earlier value.
                switch (node.Name)
                {
                    case PartnerSetting.ELEMENT_ID:
                        this.ID = node.InnerText;
                        break;
                    case PartnerSetting.ELEMENT_VALUE:
                        this.Value = node.InnerText;
                        break;
                    case PartnerSetting.ELEMENT_DESCRIPTION:
                        this.Description = node.InnerText;
                        break;
                    case PartnerSetting.ELEMENT_APPID:
                        this.AppId = node.InnerText;
                        break;
                    
                    default:
                        break;
                }
            }
        }

        public override string ToXml()
        {
            InitTagValues();

            StringBuilder sb = new StringBuilder();
            sb.Append(RootTagStart);

            sb.Append(TAG_ID);
            // The null-coalescing step means a null ID or Value becomes an empty element, for
            // example an empty PartnerSettingValue, which Fill reads back as an empty string.
            sb.Append(XmlUtils.XMLValueEncode(this.ID ?? string.Empty));
            sb.Append(TAG_ID_END);

            sb.Append(TAG_VALUE);
            sb.Append(XmlUtils.XMLValueEncode(this.Value ?? string.Empty));
            sb.Append(TAG_VALUE_END);


            // A null or empty description is omitted. After a round trip, Fill leaves Description
            // untouched, so it stays null on a new object.
            if (this.Description != null && this.Description != "")
            {
                sb.Append(TAG_DESCR);
                sb.Append(XmlUtils.XMLValueEncode(this.Description));
                sb.Append(TAG_DESCR_END);
            }

            if (this.AppId != null && this.AppId != "")
            {
                sb.Append(TAG_APPID);
                sb.Append(XmlUtils.XMLValueEncode(this.AppId));
                sb.Append(TAG_APPID_END);
            }

            sb.Append(RootTagEnd);

            return sb.ToString();
        }

        /// <summary>
        /// Resets all four properties to null.
        /// </summary>
        public override void Clear()
        {
            ID = null;
            Value = null;
            Description = null;
            AppId = null;
        }

        #endregion

    }
}

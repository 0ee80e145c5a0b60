/*
 * Records that a user accepted a contract at a given version. It also decides whether a newer host
 * version requires acceptance again by comparing dotted numeric versions up to the configured
 * number of levels.
 */
using System;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.LegalInformation.Properties;

namespace SeldeVan.Waf.LegalInformation.Domains.User
{
    [Serializable]
    public class UserContract
    {
        public const char VersionDelimiter = '.';

        #region Public properties

        public string Version => _version;

        public string ContractCode => _contractCode;

        public string UserId => _userId;

        #endregion


        #region Private variables

        private string _userId = String.Empty;
        private string _contractCode = String.Empty;
        private string _version = String.Empty;

        #endregion


        #region Constructor

        public UserContract(string userId, string contractCode, string version)
        {
            _userId = userId;
            _contractCode = contractCode;
            _version = version;
        }

        #endregion


        #region Public methods

        /// <summary>
        /// Returns true when the given version is higher than the accepted version, as judged by
        /// IsHigher.
        /// </summary>
        public virtual bool IsAcceptanceRequired(string version)
        {
            return IsHigher(version, Version);
        }

        #endregion


        #region Protected methods

        /// <summary>
        /// Returns false if either version is empty, and true for any versions when VersionLevel is
        /// 0. Otherwise it compares parts numerically up to VersionLevel. With level 2, "3.2.1"
        /// against "3.1.9" is true at the second part. "3.1.5" against "3.1.2" ties and is false
        /// because the part counts match. "3.1.1" against "3.1" is true because the first version
        /// has more parts. A non-numeric part makes Convert.ToInt32 throw FormatException.
        /// </summary>
        protected bool IsHigher(string version1, string version2)
        {
            if (String.IsNullOrEmpty(version1) || string.IsNullOrEmpty(version2))
            {
                return false;
            }

            // Check if accept dependant on release version 
            if (Settings.Default.VersionLevel == 0)
            {
                return true;
            }

            // Handle version string
            string[] list1 = version1.Split(VersionDelimiter);
            string[] list2 = version2.Split(VersionDelimiter);

            for (int i = 0; i < list1.Length && i < list2.Length && i < Settings.Default.VersionLevel; i++)
            {
                int v1 = Convert.ToInt32(list1[i]);
                int v2 = Convert.ToInt32(list2[i]);
                if (v1 > v2)
                {
                    return true;
                }

                if (v1 < v2)
                {
                    return false;
                }
            }

            return (list1.Length > list2.Length);
        }

        #endregion
    }
}

/*
 * Carries the agent's update and proxy settings between gateway and client as a WCF data contract,
 * serialized in the Order given under the contract namespace. The class holds no logic: every
 * property is a plain get/set over one private field, so values pass through unchecked in both
 * directions.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    [DataContract(Namespace = Constants.Namespace, Name = "AgentSettings")]
    public class AgentSettings
    {
        /// <summary>
        /// These initializers give the same values the fields would get anyway (false, 0, null), so
        /// a new instance starts with every flag off, a zero timeout and no proxy details.
        /// </summary>
        private bool selectAllUpdatesByDefault = false;
        private bool showDownloadProgress;
        private int updateCheckInterval;
        private bool autoDownload = false;
        private bool autoInstall = false;
        private int installationModeTimeout = 0;
        private string userName = null;
        private string password = null;
        private string hostName = null;
        private string port = null;
        private bool noProxyServer = false;
        private bool defaultProxyServer = false;
        private bool isInternetProxyUsed = false;
        private bool allowNonAdmintoUpdate;

        /// <summary>
        /// The first five members are IsRequired, so DataContractSerializer rejects an incoming
        /// message that omits any of them; members from Order 5 on may be absent and then keep
        /// their default values.
        /// </summary>
        [DataMember(Name = "SelectAllUpdatesByDefault", IsRequired = true, Order = 0)]
        public bool SelectAllUpdatesByDefault
        {
            get
            {
                return selectAllUpdatesByDefault;
            }
            set
            {
                selectAllUpdatesByDefault = value;
            }
        }

        [DataMember(Name = "ShowDownloadProgress", IsRequired = true, Order = 1)]
        public bool ShowDownloadProgress
        {
            get
            {
                return showDownloadProgress;
            }
            set
            {
                showDownloadProgress = value;
            }
        }

        /// <summary>
        /// Sent as a plain int with no unit or range checked here, so zero or negative values pass
        /// through unchanged.
        /// </summary>
        [DataMember(Name = "UpdateCheckInterval", IsRequired = true, Order = 2)]
        public int UpdateCheckInterval
        {
            get
            {
                return updateCheckInterval;
            }
            set
            {
                updateCheckInterval = value;
            }
        }

        [DataMember(Name = "AutoDownload", IsRequired = true, Order = 3)]
        public bool AutoDownload
        {
            get
            {
                return autoDownload;
            }
            set
            {
                autoDownload = value;
            }
        }

        [DataMember(Name = "AutoInstall", IsRequired = true, Order = 4)]
        public bool AutoInstall
        {
            get
            {
                return autoInstall;
            }
            set
            {
                autoInstall = value;
            }
        }

        [DataMember(Name = "InstallationModeTimeout", IsRequired = false, Order = 5)]
        public int InstallationModeTimeout
        {
            get
            {
                return installationModeTimeout;
            }
            set
            {
                installationModeTimeout = value;
            }
        }

        /// <summary>
        /// The wire name ProxyUserId differs from the backing field userName; changing the Name
        /// would change the element clients read and write.
        /// </summary>
        [DataMember(Name = "ProxyUserId", IsRequired = false, Order = 6)]
        public string ProxyUserId
        {
            get
            {
                return userName;
            }
            set
            {
                userName = value;
            }
        }

        [DataMember(Name = "ProxyPassword", IsRequired = false, Order = 7)]
        public string ProxyPassword
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }

        /// <summary>
        /// Proxy host and port are both strings, so the port is not parsed or validated in this
        /// class and a non-numeric value travels as is.
        /// </summary>
        [DataMember(Name = "HostName", IsRequired = false, Order = 8)]
        public string HostName
        {
            get
            {
                return hostName;
            }
            set
            {
                hostName = value;
            }
        }

        [DataMember(Name = "Port", IsRequired = false, Order = 9)]
        public string Port
        {
            get
            {
                return port;
            }
            set
            {
                port = value;
            }
        }

        /// <summary>
        /// Order 10 sits between Port and the proxy flags, so the serialized element order does not
        /// follow field declaration order; new members should take Order 14 or higher to keep the
        /// existing sequence.
        /// </summary>
        [DataMember(Name = "AllowNonAdmintoUpdate", IsRequired = false, Order = 10)]
        public bool AllowNonAdmintoUpdate
        {
            get
            {
                return allowNonAdmintoUpdate;
            }
            set
            {
                allowNonAdmintoUpdate = value;
            }
        }

        /// <summary>
        /// NoProxyServer, DefaultProxyServer and IsInternetProxyUsed are independent booleans;
        /// nothing here stops more than one being true at once.
        /// </summary>
        [DataMember(Name = "NoProxyServer", IsRequired = false, Order = 11)]
        public bool NoProxyServer
        {
            get
            {
                return noProxyServer;
            }
            set
            {
                noProxyServer = value;
            }
        }

        [DataMember(Name = "DefaultProxyServer", IsRequired = false, Order = 12)]
        public bool DefaultProxyServer
        {
            get
            {
                return defaultProxyServer;
            }
            set
            {
                defaultProxyServer = value;
            }
        }

        [DataMember(Name = "IsInternetProxyUsed", IsRequired = false, Order = 13)]
        public bool IsInternetProxyUsed
        {
            get
            {
                return isInternetProxyUsed;
            }
            set
            {
                isInternetProxyUsed = value;
            }
        }
    }
}

/*
 * Tells the console which user actions are currently allowed, as a data contract of seven
 * independent flags serialized in Order 0 to 6 under the contract namespace. Every member is
 * optional, so a message that omits a flag deserializes with that flag false, which reads as the
 * action being unavailable.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    [DataContract(Namespace = Constants.Namespace, Name = "ConsoleFunctionState")]
    public class ConsoleFunctionState
    {
        /// <summary>
        /// The fields carry no initializers, so a new instance has every capability off until the
        /// sender sets them.
        /// </summary>
        private bool canSearchForUpdates;
        private bool canCancel;
        private bool canDownload;
        private bool canInstall;
        private bool isAutomaticInstall;
        private bool canSetAutomaticInstall;
        private bool canSelectUpdates;

        [DataMember(Name = "CanSearchForUpdates", IsRequired = false, Order = 0)]
        public bool CanSearchForUpdates
        {
            get
            {
                return canSearchForUpdates;
            }
            set
            {
                canSearchForUpdates = value;
            }
        }

        [DataMember(Name = "CanCancel", IsRequired = false, Order = 1)]
        public bool CanCancel
        {
            get
            {
                return canCancel;
            }
            set
            {
                canCancel = value;
            }
        }

        [DataMember(Name = "CanDownload", IsRequired = false, Order = 2)]
        public bool CanDownload
        {
            get
            {
                return canDownload;
            }
            set
            {
                canDownload = value;
            }
        }

        [DataMember(Name = "CanInstall", IsRequired = false, Order = 3)]
        public bool CanInstall
        {
            get
            {
                return canInstall;
            }
            set
            {
                canInstall = value;
            }
        }

        /// <summary>
        /// IsAutomaticInstall reports the current mode while CanSetAutomaticInstall reports whether
        /// the user may change it; the two are set separately and nothing here ties one to the
        /// other.
        /// </summary>
        [DataMember(Name = "IsAutomaticInstall", IsRequired = false, Order = 4)]
        public bool IsAutomaticInstall
        {
            get
            {
                return isAutomaticInstall;
            }
            set
            {
                isAutomaticInstall = value;
            }
        }

        [DataMember(Name = "CanSetAutomaticInstall", IsRequired = false, Order = 5)]
        public bool CanSetAutomaticInstall
        {
            get
            {
                return canSetAutomaticInstall;
            }
            set
            {
                canSetAutomaticInstall = value;
            }
        }

        /// <summary>
        /// A new flag should use Order 7 or higher so existing elements keep their position in the
        /// serialized sequence.
        /// </summary>
        [DataMember(Name = "CanSelectUpdates", IsRequired = false, Order = 6)]
        public bool CanSelectUpdates
        {
            get
            {
                return canSelectUpdates;
            }
            set
            {
                canSelectUpdates = value;
            }
        }
    }
}

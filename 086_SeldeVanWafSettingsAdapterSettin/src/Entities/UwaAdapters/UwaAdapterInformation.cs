using System;
using System.Linq.Expressions;
using System.Net.NetworkInformation;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.Configurations;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations;
using SeldeVan.Waf.Settings.AdapterSettings.Patterns.Observer;

namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters
{
    /// <summary>
    ///     Used to store Uwa information while other settings because we don't know which kind of adapter is currently connected.
    /// </summary>
    internal class UwaAdapterInformation : Subject, IUwaAdapterInformation
    {
        private UwaCommunicationType communicationType;
        private IAdHocWlanSettings directWirelessSettings;
        private IAccessPointWlanSettings accessPointSettings;


        /// <summary>
        ///     Gets the communication type.
        /// </summary>
        public UwaCommunicationType CommunicationType
        {
            get { return communicationType; }

            set
            {
                if (communicationType != value)
                {
                    communicationType = value;
                    RaisePropertyChanged(() => CommunicationType);

                    Notify();
                }
            }
        }


        /// <summary>
        ///     Gets the serial number.
        /// </summary>
        public uint SerialNumber { get; protected set; }

        /// <summary>
        ///     Gets the MAC address.
        /// </summary>
        public PhysicalAddress MacAddress { get; protected set; }

        /// <summary>
        ///     Gets the memory space.
        /// </summary>
        public uint MemorySpace { get; protected set; }

        /// <summary>
        ///     Gets or sets the direct wireless settings.
        /// </summary>
        public IAdHocWlanSettings DirectWirelessSettings
        {
            get
            {
                return directWirelessSettings;
            }

            set
            {
                if (directWirelessSettings != value)
                {
                    directWirelessSettings = value;

                    // Monitor changes to specified configuration
                    if (directWirelessSettings != null)
                        directWirelessSettings.Attach(this);

                    Notify();
                }
            }
        }

        /// <summary>
        ///     Gets or sets the access point settings.
        /// </summary>
        public IAccessPointWlanSettings AccessPointSettings
        {
            get
            {
                return accessPointSettings;
            }

            set
            {
                if (accessPointSettings != value)
                {
                    accessPointSettings = value;

                    // Monitor changes to specified configuration
                    if (accessPointSettings != null)
                    {
                        accessPointSettings.Attach(this);

                        // Echo the security mode into the logs
                        Tracer.TraceBusinessTask("Configuring adapter security level - {0}", accessPointSettings.SecurityMode);
                    }

                    Notify();
                }
            }
        }

        /// <summary>
        ///     Gets a value indicating whether this instance is valid.
        /// </summary>
        public bool IsValid
        {
            get
            {
                switch (CommunicationType)
                {
                    case UwaCommunicationType.UsbAndDirectly:
                        return DirectWirelessSettings.IsValid;
                    case UwaCommunicationType.UsbAndAccessPoint:
                        return AccessPointSettings.IsValid;
                    default:
                        return true;
                }
            }
        }


        /// <summary>
        ///     Initializes a new instance of the <see cref="UwaAdapterInformation"/> class.
        /// </summary>
        /// <param name="serialNumber">The serial number.</param>
        /// <param name="macAddress">The MAC address.</param>
        /// <param name="memorySpace">The memory space.</param>
        public UwaAdapterInformation(uint serialNumber, PhysicalAddress macAddress, uint memorySpace)
        {
            SerialNumber = serialNumber;
            MacAddress = macAddress;
            MemorySpace = memorySpace;
        }

        
        /// <summary>
        ///     Updates this instance.
        /// </summary>
        public void Update()
        {
            Notify();
        }

        /// <summary>
        ///     Determines whether [is configuration match] [the specified other].
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns>
        ///     A value indicating whether the configuration match.
        /// </returns>
        public bool IsConfigurationMatch(IUwaAdapterInformation other)
        {
            return (AccessPointSettings == null && other.AccessPointSettings == null ||
                    AccessPointSettings != null && AccessPointSettings.IsConfigurationMatch(other.AccessPointSettings)) &&
                    (DirectWirelessSettings == null && other.DirectWirelessSettings == null ||
                    DirectWirelessSettings != null && DirectWirelessSettings.IsConfigurationMatch(other.DirectWirelessSettings)) &&
                    CommunicationType.Equals(other.CommunicationType);
        }

        /// <summary>
        ///     Clones this instance.
        /// </summary>
        /// <returns>
        ///     A clone of this instance.
        /// </returns>
        public object Clone()
        {
            var clone = (IUwaAdapterInformation)MemberwiseClone();

            clone.AccessPointSettings = AccessPointSettings != null ? (IAccessPointWlanSettings)AccessPointSettings.Clone() : null;
            clone.DirectWirelessSettings = DirectWirelessSettings != null ? (IAdHocWlanSettings)DirectWirelessSettings.Clone() : null;

            return clone;
        }
    }
}

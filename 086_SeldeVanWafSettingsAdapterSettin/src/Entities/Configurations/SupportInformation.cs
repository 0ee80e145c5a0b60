using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations;

namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.Configurations
{
    /// <summary>
    ///     Represents the support information for a UWA adapter
    /// </summary>
    internal class SupportInformation : NotifyPropertyChanged, ISupportInformation
    {
        private Version softwareVersion;

        /// <summary>
        ///     Gets the name of the driver.
        /// </summary>
        public string DriverName { get; protected set; }

        /// <summary>
        ///     Gets the driver version.
        /// </summary>
        public Version DriverVersion { get; protected set; }

        /// <summary>
        ///     Gets the hardware version.
        /// </summary>
        public Version HardwareVersion { get; protected set; }

        /// <summary>
        ///     Gets or sets the software version.
        /// </summary>
        public Version SoftwareVersion
        {
            get
            {
                return softwareVersion;
            }

            set
            {
                if (softwareVersion != value)
                {
                    softwareVersion = value;
                    RaisePropertyChanged(() => SoftwareVersion);
                }
            }
        }

        /// <summary>
        ///     Gets the supported protocols.
        /// </summary>
        public IEnumerable<AdapterProtocol> SupportedProtocols { get; protected set; }


        /// <summary>
        ///     Initializes a new instance of the <see cref="SupportInformation" /> class.
        /// </summary>
        /// <param name="driverName">Name of the driver.</param>
        /// <param name="driverVersion">The driver version.</param>
        /// <param name="hardwareVersion">The hardware version.</param>
        /// <param name="softwareVersion">The software version.</param>
        /// <param name="supportedProtocols">The supported protocols.</param>
        public SupportInformation(string driverName, Version driverVersion, Version hardwareVersion, Version softwareVersion, IEnumerable<AdapterProtocol> supportedProtocols)
        {
            DriverName = driverName;
            DriverVersion = driverVersion;
            HardwareVersion = hardwareVersion;
            SoftwareVersion = softwareVersion;
            SupportedProtocols = supportedProtocols;
        }

        /// <summary>
        ///     Clones this UWA Settings DTO.
        /// </summary>
        /// <returns>
        ///     A clone of this object
        /// </returns>
        public object Clone()
        {
            return (ISupportInformation)MemberwiseClone();
        }
    }
}

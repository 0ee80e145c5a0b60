namespace SeldeVan.Waf.Settings.AdapterSettings.Entities
{
    /// <summary>
    /// Container for smart cable information.
    /// </summary>
    public class SmartCableInformation
    {
        /// <summary>
        /// Gets or sets a value indicating whether smart cable is present.
        /// </summary>
        /// <returns>True when smart cable is present, otherwise false.</returns>
        public bool IsSmartCablePresent { get; set; }

        /// <summary>
        /// Gets or sets the software version.
        /// </summary>
        /// <returns>The software version.</returns>
        public string SoftwareVersion { get; set; }

        /// <summary>
        /// Gets or sets the hardware revision.
        /// </summary>
        /// <returns>The hardware revision.</returns>
        public string HardwareRevision { get; set; }

        /// <summary>
        /// Gets or sets the serial number.
        /// </summary>
        /// <returns>The serial number.</returns>
        public string SerialNumber { get; set; }

        /// <summary>
        /// Gets or sets the boot version.
        /// </summary>
        /// <returns>The boot version.</returns>
        public string BootVersion { get; set; }

        /// <summary>
        /// Gets or sets the production date.
        /// </summary>
        /// <returns>The production date.</returns>
        public string ProductionDate { get; set; }

        /// <summary>
        /// Returns a <see cref="string" /> that describes the smart cable information.
        /// </summary>
        /// <returns>A <see cref="string" /> that describes the smart cable information.</returns>
        public override string ToString()
        {
            return string.Format("SmartCable is {5} present, information:sw version{0}, hw revision{1}, serial number{2}, boot version {3}, productDate {4}",
                SoftwareVersion, HardwareRevision, SerialNumber, BootVersion, ProductionDate, this.IsSmartCablePresent);
        }
    }
}

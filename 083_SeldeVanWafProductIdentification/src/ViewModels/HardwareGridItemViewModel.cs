namespace SeldeVan.Waf.ProductIdentification.Ui.ViewModels
{
    using SeldeVan.Waf.BusinessRules;

    /// <summary>
    /// HardwareGridItemViewModel
    /// </summary>
    public class HardwareGridItemViewModel
    {
        /// <summary>
        /// Gets or sets Caption.
        ///  Caption : Product Description
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// Gets or sets ProductPartNumber.
        /// ProductPartNumber : Product Part Number
        /// </summary>
        public string ProductPartNumber { get; set; }

        /// <summary>
        /// Gets or sets ProductSerialNumber.
        /// ProductSerialNumber : Product Serial Number
        /// </summary>
        public string ProductSerialNumber { get; set; }

        /// <summary>
        /// Gets or sets CentralPartNumber.
        ///  CentralPartNumber : Central Part Number
        /// </summary>
        public string CentralPartNumber { get; set; }

        /// <summary>
        /// Gets or sets CentralSerialNumber.
        ///  CentralSerialNumber : Central Serial Number
        /// </summary>
        public string CentralSerialNumber { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether HasPartnumberMismatch.
        /// </summary>
        public bool HasPartnumberMismatch { get; set; }

        /// <summary>
        /// Gets or sets MismatchType
        /// </summary>
        public MismatchType? MismatchType { get; set; }
    }
}

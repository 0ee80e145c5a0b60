using System;

namespace SeldeVan.Waf.PrintEngineLabel.Ui.Domains.Product
{
    /// <summary>
    /// Domain model to EngineLabelParameter component.
    /// </summary>
    [Serializable]
    public partial class EngineLabelParameter
    {
        #region Properties

        /// <summary>
        /// Gets the Id.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets the EngineName.
        /// </summary>
        public string EngineName { get; set; }

        /// <summary>
        /// Gets the TorqueLim.
        /// </summary>
        public string TorqueLim { get; set; }

        /// <summary>
        /// Gets the SwCalibrationId.
        /// </summary>
        public string SwCalibrationId { get; set; }

        /// <summary>
        /// Gets the SmokeCert.
        /// </summary>
        public string SmokeCert { get; set; }

        /// <summary>
        /// Gets the UnEmissionCert.
        /// </summary>
        public string UnEmissionCert { get; set; }

        /// <summary>
        /// Gets the PowerCert.
        /// </summary>
        public string PowerCert { get; set; }

        /// <summary>
        /// Gets the EuCert.
        /// </summary>
        public string EuCert { get; set; }

        /// <summary>
        /// Gets the SmokeNumber.
        /// </summary>
        public string SmokeNumber { get; set; }

        /// <summary>
        /// Gets the UnCertAuthority.
        /// </summary>
        public string UnCertAuthority { get; set; }

        /// <summary>
        /// Gets the Co2Values.
        /// </summary>
        public string CO2Values { get; set; }

        /// <summary>
        /// Gets the EuCertAuthority.
        /// </summary>
        public string EuCertAuthority { get; set; }

        #endregion
    }
}

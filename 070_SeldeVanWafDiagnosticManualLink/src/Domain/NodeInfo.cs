using SeldeVan.Waf.Services.Common;
using DisplayType=SeldeVan.Waf.InformationLinkService.DataContracts.DisplayType;
using IdType=SeldeVan.Waf.InformationLinkService.DataContracts.IdType;

namespace SeldeVan.Waf.DiagnosticManualLink.Domain
{
    /// <summary>
    /// Navigation Parameters.
    /// </summary>
    public class NodeInfo
    {
        /// <summary>
        /// Chassis series and registration number
        /// </summary>
        public ChassisId ChassisId { get; set; }

        /// <summary>
        /// Manual Identification
        /// </summary>
        public string Mid { get; set; }

        /// <summary>
        /// Information type. DTC (engine and chassis), PID,…
        /// </summary>
        public IdType Type { get; set; }
        /// <summary>
        /// Identifier (for example, PID)
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// DTC identifier.
        /// </summary>
        public string Fmi { get; set; }
        /// <summary>
        /// Language Code.
        /// </summary>
        public string LanguageCode { get; set; }

        /// <summary>
        /// Page Type
        /// </summary>
        public DisplayType DisplayType { get; set; }
    }
}

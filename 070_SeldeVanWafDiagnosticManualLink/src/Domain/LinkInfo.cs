using Error=SeldeVan.Waf.InformationLinkService.DataContracts.Error;
using ResultFormat=SeldeVan.Waf.InformationLinkService.DataContracts.ResultFormat;

namespace SeldeVan.Waf.DiagnosticManualLink.Domain
{
    /// <summary>
    /// Information received from MR Service.
    /// </summary>
    public class LinkInfo
    {
        /// <summary>
        /// Output method IE or Foxit.
        /// </summary>
        public ResultFormat Format { get; set; }
        /// <summary>
        /// Diagnostic Information
        /// </summary>
        public string DiagnosticLink { get; set; }

    }
}

/*
 * Declares the contract for answering a fault code request with diagnostic link information, with
 * an overload that takes a simulate flag.
 */
using SeldeVan.Waf.InformationLinkService.DataContracts;

namespace SeldeVan.Waf.DiagnosticManualLink
{
    public interface IDiagnosticManualLink
    {
        GetFaultCodeInfoResponse GetDiagnosticLinkInfo(GetFaultCodeInfoRequest request);

        GetFaultCodeInfoResponse GetDiagnosticLinkInfo(GetFaultCodeInfoRequest request, bool simulate);
    }
}

using System;
using System.Linq;
using SeldeVan.Waf.DiagnosticManualLink.Domain;
using SeldeVan.Waf.InformationLinkService;
using SeldeVan.Waf.InformationLinkService.DataContracts;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.DiagnosticManualLink
{
    /// <summary>
    /// Diagnostic Manual Information Link service.
    /// This service pulls the link value from VCADS Service.
    /// Communicates with the VCADS Service via MR System.
    /// </summary>
    public class DiagnosticManualLink : IDiagnosticManualLink
    {
        /// <summary>
        /// Method to trigger link generation using VCADS Service.
        /// </summary>
        /// <param name="request">
        /// The Request object has the Fault Code information.
        /// </param>
        /// <returns>GetFaultCodeInfoResponse type, returns the link for DMF.</returns>
        public GetFaultCodeInfoResponse GetDiagnosticLinkInfo(GetFaultCodeInfoRequest request)
        {
            Tracer.TraceVerboseEntered();
            GetFaultCodeInfoResponse linkForFaultCode = null;
            try
            {
                MRWrapper mRWrapper = new MRWrapper();
                linkForFaultCode = mRWrapper.GetFaultCodeInfo(request);
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
                linkForFaultCode = new GetFaultCodeInfoResponse { IsSuccess = false };
            }
            Tracer.TraceVerboseLeaving();
            return linkForFaultCode;
        }

        /// <summary>
        /// Method to Simulate link generation using VCADS Service.
        /// </summary>
        /// <param name="request">
        /// The Request object has the Fault Code information.
        /// </param>
        /// <returns>GetFaultCodeInfoResponse type, returns the link for DMF.</returns>
        public GetFaultCodeInfoResponse GetDiagnosticLinkInfo(GetFaultCodeInfoRequest request, Boolean simulate)
        {
            MRWrapper mrWrapper = new MRWrapper();
            if (simulate)
                return mrWrapper.Simulate(request.DisplayType);
            else
                return mrWrapper.GetFaultCodeInfo(request);
        }
    }
}

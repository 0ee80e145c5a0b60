/*
 * Gives the VSS number of the last entry in the VCADS session history, but only while the VCADS
 * Pro business service is open. GetVssNumber fetches the history from the session service and
 * takes its last item. It then asks UiActionControl for the business service with the configured
 * id; if that service is missing or not in the Open state, null is returned.
 */
using System.Globalization;
using System.Linq;
using Torronix.VCADSPro.VCUIService.Contract;
using Torronix.VCADSPro.VCUIService.Contract.DataContract;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Baf.Utility.Utilities;
using SeldeVan.Waf.ConcernReport.Ui.Models;
using SeldeVan.Waf.ConcernReport.Ui.Properties;

namespace SeldeVan.Waf.ConcernReport.Ui.Services
{
    internal class VcadsSession: IVcadsSession
    {
        private IVcadsSessionService VcadsSessionService { get; set; }

        // --------------------------------------------------------------------
        internal VcadsSession(IVcadsSessionService vcadsSessionService)
        {
            this.VcadsSessionService = vcadsSessionService;
        }

        // ----------------------------------------------------------------
        // Interface implementation: IVcadsSession
        // ----------------------------------------------------------------
        public string GetVssNumber()
        {
            try
            {
                Tracer.TraceVerboseEntered();
                GetVssHistoryResponse responseMessage = this.VcadsSessionService.GetVssHistory(new GetVssHistoryRequest());

                string vssNumber = null;
                if (responseMessage.VssHistory != null && responseMessage.VssHistory.Count > 0)
                {
                    // Takes the last item of the list; formatting with the invariant culture keeps
                    // the number the same whatever the user's locale.
                    vssNumber = responseMessage.VssHistory.Last().VssNumber.ToString(CultureInfo.InvariantCulture);
                }

                // The history is fetched even when VCADS is closed; the open check only decides
                // whether the number found is returned.
                return VcadsIsOpen() ? vssNumber : null;
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        // --------------------------------------------------------------------
        // Private helper methods
        // --------------------------------------------------------------------
        private bool VcadsIsOpen()
        {
            UiActionControl uiActionControl = new UiActionControl();

            var vcadsProService = uiActionControl.GetBusinessServiceById(Settings.Default.VCadsServiceId);

            return (vcadsProService != null && vcadsProService.CurrentState == Baf.Utility.Interfaces.UiAction.BusinessService.State.Open);
        }
    }
}

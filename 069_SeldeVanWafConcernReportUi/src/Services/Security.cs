/*
 * Wraps the security service behind ISecurity. Each method sends a new empty request and returns
 * one field of the reply: the current user id, or whether the user is online and connected. Entry
 * and exit are traced, and exceptions pass on to the caller.
 */
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Waf.ConcernReport.Ui.Models;

namespace SeldeVan.Waf.ConcernReport.Ui.Services
{
    internal sealed class Security: ISecurity
    {
        private ISecurityService SecurityService { get; set; }

        // --------------------------------------------------------------------
        internal Security(ISecurityService securityService)
        {
            this.SecurityService = securityService;
        }

        // --------------------------------------------------------------------
        // Interface implementation: ISecurity
        // --------------------------------------------------------------------
        public string GetCurrentUserId()
        {
            try
            {
                Tracer.TraceVerboseEntered();
                // Partner calls GetCurrentUserId through ISecurity before each of its business
                // area and profile lookups.
                return this.SecurityService.GetCurrentUserId(new UserIdRequest()).UserId;
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        public bool IsOnlineAndConnected()
        {
            try
            {
                Tracer.TraceVerboseEntered();
                return this.SecurityService.IsOnlineAndConnected(new OnlineAndConnectedRequest()).IsOnlineAndConnected;
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }
    }
}

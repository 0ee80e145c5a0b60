/*
 * Looks up partner data through the partner data service, using ISecurity to find the current user
 * id. DetermineBusinessAreaForCurrentUser first fetches the user's authorized business areas and
 * returns that area if there is exactly one. With none or several, it falls back to the
 * MainBusinessArea of the user's partner profile. Each of these lookups asks ISecurity for the
 * user id again.
 */
using System.Collections.Generic;
using SeldeVan.Baf.Utility.Tracing;
using SybeNiaWcfServiceLibrary;
using SeldeVan.Waf.ConcernReport.Ui.Models;
using SybeNia.Common.Entities;

namespace SeldeVan.Waf.ConcernReport.Ui.Services
{
    internal sealed class Partner: IPartner
    {
        private IPartnerDataService PartnerDataService { get; set; }
        private ISecurity SecurityService { get; set; }

        // --------------------------------------------------------------------
        internal Partner(IPartnerDataService partnerDataService,
            ISecurity security)
        {
            this.PartnerDataService = partnerDataService;
            this.SecurityService = security;
        }

        // --------------------------------------------------------------------
        // Interface implementation: IPartner
        // --------------------------------------------------------------------
        public string GetPartnerId(string userId)
        {
            try
            {
                Tracer.TraceVerboseEntered(userId);
                PartnerProfile response = this.PartnerDataService.GetPartnerProfile(new PartnerRequest
                {
                    UserID = userId
                });
                // Returns the PartnerId for the user id that is passed in, which need not be the
                // current user.
                return response.PartnerId;
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        public string DetermineBusinessAreaForCurrentUser()
        {
            IList<string> authorizedBusinessAreas = this.GetAuthorizedBusinessAreas();
            // Example: areas [A] return A; areas [] or [A, B] both fall through to the profile's
            // main business area.
            if (authorizedBusinessAreas != null && authorizedBusinessAreas.Count == 1)
            {
                return authorizedBusinessAreas[0];
            }
            PartnerProfile partner = this.GetPartnerProfile();
            return partner.MainBusinessArea;
        }

        /// <summary>
        /// Copies the Area string of each returned BusinessArea into a new list, so an empty reply
        /// gives an empty list.
        /// </summary>
        private IList<string> GetAuthorizedBusinessAreas()
        {
            Tracer.TraceVerboseEntered();
            IList<string> availableBusinessAreas = new List<string>();
            PartnerRequest request = new PartnerRequest
            {
                UserID = this.GetCurrentUserId()
            };
            BusinessAreas authorizedBusinessAreas = PartnerDataService.GetBusinessAreas(request);
            foreach (BusinessArea businessArea in authorizedBusinessAreas)
            {
                availableBusinessAreas.Add(businessArea.Area);
            }
            Tracer.TraceVerboseLeaving();
            return availableBusinessAreas;
        }

        private string GetCurrentUserId()
        {
            return this.SecurityService.GetCurrentUserId();
        }

        /// <summary>
        /// The tracing here is not in a finally block, so a service exception skips the leaving
        /// trace.
        /// </summary>
        private PartnerProfile GetPartnerProfile()
        {
            Tracer.TraceVerboseEntered();
            PartnerRequest request = new PartnerRequest
            {
                UserID = GetCurrentUserId()
            };
            PartnerProfile response = this.PartnerDataService.GetPartnerProfile(request);
            Tracer.TraceVerboseLeaving();
            return response;
        }
    }
}

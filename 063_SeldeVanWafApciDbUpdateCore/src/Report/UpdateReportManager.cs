/*
 * Gathers the current client, user and partner identifiers, the database type and the pending
 * update requests, combines them with the per-patch results passed in, and sends the resulting
 * UpdateReport through the report service manager. The client, security and partner managers are
 * resolved from DependencyInjection for a single call each and disposed right after. The context,
 * user manager and serializer come in through the constructor. Send order matters: the result
 * report goes out first, and only when there are real patch results. A DUMMY patch may then be
 * added before the database update report is sent.
 */
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.Core.ApciPlusContext;
using SeldeVan.Waf.ApciDbUpdate.Core.Client;
using SeldeVan.Waf.ApciDbUpdate.Core.Common;
using SeldeVan.Waf.ApciDbUpdate.Core.Common.Infrastructure;
using SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate;
using SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus;
using SeldeVan.Waf.ApciDbUpdate.Core.Partner;
using SeldeVan.Waf.ApciDbUpdate.Core.Security;
using SeldeVan.Waf.ApciDbUpdate.Core.User;
using SeldeVan.Waf.ApciDbUpdate.Core.Wrappers;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Report
{
    /// <summary>
    /// Create and send Report.
    /// </summary>
    internal class UpdateReportManager : IUpdateReportManager
    {
        #region Fields

        private readonly IApciPlusContext apciPlusContext;

        private readonly ICurrentUserManager currentUserManager;

        private readonly IXmlSerializerWrapper xmlSerializerWrapper;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="apciPlusContext">IApciPlusContext.</param>
        /// <param name="currentUserManager">User manager.</param>
        /// <param name="xmlSerializerWrapper">XmlSerializerWrapper.</param>
        public UpdateReportManager(IApciPlusContext apciPlusContext, ICurrentUserManager currentUserManager, IXmlSerializerWrapper xmlSerializerWrapper)
        {
            this.apciPlusContext = apciPlusContext;

            this.currentUserManager = currentUserManager;
            this.xmlSerializerWrapper = xmlSerializerWrapper;
        }

        #endregion

        #region Public method

        /// <summary>
        /// Create report, and send it to service.
        /// </summary>
        /// <param name="updatePatchReports">Update patches.</param>
        /// <param name="downloadError">Optional error when downloading from central systems.</param>
        public void CreateReport(IEnumerable<UpdatePatchReport> updatePatchReports, DownloadError downloadError)
        {
            Tracer.TraceVerboseEntered();

            string clientID;
            // Each resolved manager is scoped to its using block and disposed right after its one
            // call.
            using (var clientServiceManager = DependencyInjection.Resolve<IClientServiceManager>())
            {
                clientID = clientServiceManager.GetClientId();
            }

            string userID;
            using (var securityService = DependencyInjection.Resolve<ISecurityServiceManager>())
            {
                userID = securityService.GetCurrentUserId();
            }

            // The partner lookup takes the user ID, so the security service call above has to run
            // first.
            string partnerID;
            using (var partnerDataService = DependencyInjection.Resolve<IPartnerDataServiceManager>())
            {
                partnerID = partnerDataService.GetPartnerId(userID);
            }

            // Only Aftermarket maps to DtR; every other value returned by the user manager maps to
            // OtD.
            DatabaseTypeReport databaseType
                = currentUserManager.GetCurrentUserDatabaseType() == Common.DatabaseType.Aftermarket ? DatabaseTypeReport.DtR : DatabaseTypeReport.OtD;

            var report = new UpdateReport(xmlSerializerWrapper)
                             {
                                 ClientID = clientID,
                                 UserID = userID,
                                 PartnerID = partnerID,
                                 DatabaseType = databaseType
                             };

            // The false argument is passed to the context as is, and every returned request is
            // copied into the report in the order given.
            foreach (var updateRequest in this.apciPlusContext.GetUpdateRequestsForProduction(false))
            {
                report.UpdateRequests.Add(updateRequest);
            }

            foreach (var updatePatch in updatePatchReports)
            {
                report.UpdatePatches.Add(updatePatch);
            }

            // One report service manager instance serves both sends and is disposed after the
            // second one.
            using (var reportServiceManager = DependencyInjection.Resolve<IReportServiceManager>())
            {
                // With no patch results no result report is sent at all, and the DUMMY entry is
                // never part of that report because it is only added after this point.
                if (report.UpdatePatches.Any())
                {
                    reportServiceManager.SendReportApciUpdateResult(report);
                }

                this.AddRequestErrorIfNeeded(report, downloadError);

                // Always sent, and by now UpdatePatches holds at least one entry, either the real
                // results or the DUMMY entry.
                reportServiceManager.SendApciDbUpdateReport(report);
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Adds one DUMMY patch only when the report has no patches. With a null downloadError the
        /// code is 0 and the message empty; otherwise the error's code and message are used. For
        /// example, code 5 becomes ResultCode 5 through a plain cast, even when ResultCode has no
        /// member with that value.
        /// </summary>
        private void AddRequestErrorIfNeeded(UpdateReport report, DownloadError downloadError)
        {
            Tracer.TraceVerboseEntered();

            if (!report.UpdatePatches.Any())
            {
                CentralSystemsError result = downloadError == null
                                                 ? new CentralSystemsError()
                                                       {
                                                           Code = 0,
                                                           Message = string.Empty
                                                       }
                                                 : new CentralSystemsError()
                                                       {
                                                           Code = downloadError.Code,
                                                           Message = downloadError.Message
                                                       };

                report.UpdatePatches.Add(new UpdatePatchReport("DUMMY", (ApciPlus.ResultCode)result.Code, result.Message));
            }

            Tracer.TraceVerboseLeaving();
        }

        #endregion Public method
    }
}

/*
 * Implements the IInformationLinkService WCF operations by handing each call to a new
 * InformationLinkManager, so no state is kept between calls. Most operations copy one or more
 * request fields, such as UserId, CompanyId or BALinkApplicationId, into the manager call and wrap
 * the result in a new response object. GetLinkInformation and the two diagnostic manual operations
 * return the manager's response unchanged. OpenInformationLink also writes a verbose trace line
 * listing the requested links before it opens them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Schema;
using System.Xml.Serialization;
using SeldeVan.Waf.InformationLinkService.DataContracts;
using SeldeVan.Baf.Utility.Tracing;
using System.ServiceModel;

namespace SeldeVan.Waf.InformationLinkService.Services
{
    /// <summary>
    /// Information link service
    /// </summary>
    [ServiceBehavior(Namespace = "http://SeldeVan/Waf/InformationLinkService/Services")]
    public class InformationLinkService : IInformationLinkService
    {
        /// <summary>
        /// Open an information link
        /// </summary>
        [OperationBehavior]
        public OpenInformationLinkResponse OpenInformationLink(OpenInformationLinkRequest request)
        {
            try
            {
                // The trace text starts with the category; a null request or a null
                // InformationLinks list throws here, before any manager is created.
                string tracingInfo = request.InformationCategory.ToString();
                foreach (InformationLink informationlink in request.InformationLinks)
                {
                    // Each link adds its Id and source system; for category C with links 1 and 2
                    // the text reads "C, ID: 1 InformationSourceSystem: S1, ID: 2
                    // InformationSourceSystem: S2".
                    tracingInfo = tracingInfo + ", ID: " + informationlink.Id + " InformationSourceSystem: " + informationlink.InformationSourceSystem.ToString();
                }
                Tracer.TraceVerbose("OpenInformationLink", tracingInfo);

                InformationLinkManager informationLinkManager = new InformationLinkManager();
                // Nothing comes back from the manager here; the caller gets an empty response
                // whenever this call does not throw.
                informationLinkManager.OpenInformationLink(request);

                return new OpenInformationLinkResponse();
            }
            catch (Exception exception)
            {

                // A bare throw rethrows the same exception with its stack trace intact.
                throw;
            }
        }



        /// <summary>
        /// Get Link Information
        /// </summary>
        [OperationBehavior]
        public GetLinkInformationResponse GetLinkInformation(GetLinkInformationRequest request)
        {
            // Returns the manager's response object as it is, unlike most operations here, which
            // build their own response.
            InformationLinkManager informationLinkManager = new InformationLinkManager();
            return informationLinkManager.GetLinkInformation(request);
        }

        /// <summary>
        /// Get Business Area Link Applications
        /// </summary>
        [OperationBehavior]
        public GetBALinkApplicationsResponse GetBALinkApplications(GetBALinkApplicationsRequest request)
        {
            GetBALinkApplicationsResponse response= new GetBALinkApplicationsResponse();
            InformationLinkManager informationLinkManager = new InformationLinkManager();
            // The request is not read at all; the list comes only from the manager.
            response.BusinessAreaLinkApplicationsList = informationLinkManager.GetBusinessAreaLinkApplications();
            return response;
        }

        /// <summary>
        /// Get User Connectivity Settings
        /// </summary>
        [OperationBehavior]
        public GetUserConnectivitySettingsResponse GetUserConnectivitySettings(GetUserConnectivitySettingsRequest request)
        {
            GetUserConnectivitySettingsResponse response = new GetUserConnectivitySettingsResponse();
            InformationLinkManager informationLinkManager = new InformationLinkManager();
            // Only UserId is taken from the request.
            response.UserConnectivitySettingsList = informationLinkManager.GetUserConnectivitySettings(request.UserId);
            return response;
        }

        /// <summary>
        /// Get Company Business Area Link Applications
        /// </summary>
        [OperationBehavior]
        public GetCompanyBALinkApplicationsResponse GetCompanyBALinkApplications(GetCompanyBALinkApplicationsRequest request)
        {
            GetCompanyBALinkApplicationsResponse response = new GetCompanyBALinkApplicationsResponse();
            InformationLinkManager informationLinkManager = new InformationLinkManager();
            // Only BALinkApplicationId is taken from the request to select the company list.
            response.CompanyBALinkApplicationsList = informationLinkManager.GetCompanyBALinkApplications(request.BALinkApplicationId);
            return response;
        }

        /// <summary>
        /// Insert User Connectivity Settings
        /// </summary>
        [OperationBehavior]
        public InsertUserConnectivitySettingsResponse InsertUserConnectivitySettings(InsertUserConnectivitySettingsRequest request)
        {
            InsertUserConnectivitySettingsResponse response = new InsertUserConnectivitySettingsResponse();
            InformationLinkManager informationLinkManager = new InformationLinkManager();
            // The response carries no data; success is shown only by returning without an
            // exception.
            informationLinkManager.InsertUserConnectivitySettings(request.UserConnectivitySettingsList);
            return response;
        }

        /// <summary>
        /// Delete User Connectivity Settings
        /// </summary>
        [OperationBehavior]
        public DeleteUserConnectivitySettingsResponse DeleteUserConnectivitySettings(DeleteUserConnectivitySettingsRequest request)
        {
            DeleteUserConnectivitySettingsResponse response = new DeleteUserConnectivitySettingsResponse();
            InformationLinkManager informationLinkManager = new InformationLinkManager();
            // Deletion is keyed on UserId alone.
            informationLinkManager.DeleteUserConnectivitySettings(request.UserId);
            return response;
        }

        /// <summary>
        /// Whether the offline setting is used for a company and user
        /// </summary>
        [OperationBehavior]
        public bool UseOfflineSetting(UseOfflineSettingRequest request)
        {
            InformationLinkManager informationLinkManager = new InformationLinkManager();
            // Returns a plain bool instead of a response contract; the manager takes CompanyId
            // first, then UserId.
            return informationLinkManager.UseOfflineSetting(request.CompanyId, request.UserId);
        }


        [OperationBehavior]
        public GetFaultCodeInfoResponse OpenDiagnosticManualLink(GetFaultCodeInfoRequest getFaultCodeInfoRequest)
        {
            InformationLinkManager informationLinkManager = new InformationLinkManager();
            // Passes the request through and returns the manager's fault code response.
            return informationLinkManager.OpenDiagnosticManualLink(getFaultCodeInfoRequest);
        }

        [OperationBehavior]
        public GetFaultCodeInfoResponse OpenDiagnosticManualLinkSimulatorMode(GetFaultCodeInfoRequest getFaultCodeInfoRequest, bool simulate)
        {
            InformationLinkManager informationLinkManager = new InformationLinkManager();
            // The simulate flag goes straight to OpenDiagnosticManualLinkSimulate, and the manager
            // decides what effect it has.
            return informationLinkManager.OpenDiagnosticManualLinkSimulate(getFaultCodeInfoRequest, simulate);
        }
    }
}

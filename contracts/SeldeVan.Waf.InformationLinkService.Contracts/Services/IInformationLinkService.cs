/*
 * The information link service contract: opening information links in the link application chosen for the
 * user's company and connectivity, the business area link applications, each user's online/offline choice per
 * company, and the diagnostic manual link of a fault code. Written from the service (073) and its callers.
 */
using System.ServiceModel;
using SeldeVan.Waf.InformationLinkService.DataContracts;

namespace SeldeVan.Waf.InformationLinkService.Services
{
    [ServiceContract(Namespace = "http://SeldeVan/Waf/InformationLinkService/Services")]
    public interface IInformationLinkService
    {
        [OperationContract]
        OpenInformationLinkResponse OpenInformationLink(OpenInformationLinkRequest request);

        [OperationContract]
        GetLinkInformationResponse GetLinkInformation(GetLinkInformationRequest request);

        [OperationContract]
        GetBALinkApplicationsResponse GetBALinkApplications(GetBALinkApplicationsRequest request);

        [OperationContract]
        GetUserConnectivitySettingsResponse GetUserConnectivitySettings(GetUserConnectivitySettingsRequest request);

        [OperationContract]
        GetCompanyBALinkApplicationsResponse GetCompanyBALinkApplications(GetCompanyBALinkApplicationsRequest request);

        [OperationContract]
        InsertUserConnectivitySettingsResponse InsertUserConnectivitySettings(InsertUserConnectivitySettingsRequest request);

        [OperationContract]
        DeleteUserConnectivitySettingsResponse DeleteUserConnectivitySettings(DeleteUserConnectivitySettingsRequest request);

        [OperationContract]
        bool UseOfflineSetting(UseOfflineSettingRequest request);

        [OperationContract]
        GetFaultCodeInfoResponse OpenDiagnosticManualLink(GetFaultCodeInfoRequest getFaultCodeInfoRequest);

        [OperationContract]
        GetFaultCodeInfoResponse OpenDiagnosticManualLinkSimulatorMode(GetFaultCodeInfoRequest getFaultCodeInfoRequest, bool simulate);
    }
}

/*
 * Reads user profile values, the partner id and the client id from three injected services, each
 * reached through an IService wrapper's Proxy. Each getter builds a fresh request and makes its
 * own call, so no results are cached. Close and Dispose close all three wrappers. After that the
 * instance is finished, and a second disposal does nothing.
 */
using System;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SybeNia.Common.Entities;
using SybeNiaWcfServiceLibrary;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Proxies.UserService {

  internal class UserServiceProxy : IUserServiceProxy, IDisposable {
    private readonly IService<IUserDataService> userDataService;
    private readonly IService<IPartnerDataService> partnerDataService;
    private readonly IService<IClientService> clientService;

    private bool disposed;

    /// <summary>
    /// All three wrappers are required. A null argument fails here instead of at the first call.
    /// </summary>
    public UserServiceProxy(IService<IUserDataService> userDataService, IService<IPartnerDataService> partnerDataService, IService<IClientService> clientService) {
      if (userDataService == null) {
        throw new ArgumentNullException("userDataService");
      }
      if (partnerDataService == null) {
        throw new ArgumentNullException("partnerDataService");
      }
      if (clientService == null) {
        throw new ArgumentNullException("clientService");
      }
      this.userDataService = userDataService;
      this.partnerDataService = partnerDataService;
      this.clientService = clientService;
    }

    /// <summary>
    /// Each profile getter makes its own GetUserProfile call. Fetching primary language, secondary
    /// language and unit system therefore costs three round trips.
    /// </summary>
    public string GetPrimaryLanguage(string userId) {
      UserProfileRequest request = new UserProfileRequest { UserID = userId };
      var result = userDataService.Proxy.GetUserProfile(request);
      return result.PreferredLanguageCode;
    }

    public string GetSecondaryLanguage(string userId) {
      UserProfileRequest request = new UserProfileRequest { UserID = userId };
      var result = userDataService.Proxy.GetUserProfile(request);
      return result.PreferredLanguageCode2;
    }

    public string GetDealerId() {
      // The request is sent with no fields set.
      PartnerRequest dealerRequest = new PartnerRequest();
      var dealerResult = partnerDataService.Proxy.GetPartnerProfile(dealerRequest);
      return dealerResult.PartnerId;
    }

    public string GetClientId() {
      ClientInfoRequest request = new ClientInfoRequest();
      Client result = clientService.Proxy.GetClient(request);
      return result.Id;
    }

    public string GetUnitSystem(string userId) {
      UserProfileRequest request = new UserProfileRequest { UserID = userId };
      var result = userDataService.Proxy.GetUserProfile(request);
      return result.UnitSystem;
    }

    public void Close() {
      Dispose();
    }
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    /// <summary>
    /// A second call does nothing, so calling Close and then Dispose is safe. The
    /// wrappers are closed only on the explicit path. From the finalizer, only the flag is set.
    /// </summary>
    private void Dispose(bool disposing) {
      if (disposed) {
        return;
      }
      disposed = true;
      if (disposing) {
        userDataService.Close();
        partnerDataService.Close();
        clientService.Close();
      }
    }

    /// <summary>
    /// Runs only when Dispose was never called, because Dispose suppresses finalization.
    /// </summary>
    ~UserServiceProxy()
    {
      Dispose(false);
    }
  }
}

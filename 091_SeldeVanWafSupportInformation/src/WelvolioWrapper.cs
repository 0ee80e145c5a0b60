/*
 * Provides one shared access point that lists the business areas from the partner-data service and
 * finds the current user's main business area. To find the main area, it first asks the security
 * service for the user id, then asks for the partner profile. The factory and both service
 * wrappers are created on first use and kept for the life of the instance. A non-null main
 * business area is cached after the first read. Every service call catches and traces exceptions,
 * so callers get an empty list, null or an empty string instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using SybeNia.Common.Entities;
using SybeNiaWcfServiceLibrary;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.SupportInformation.Proxies;

namespace SeldeVan.Waf.SupportInformation
{
  /// <summary>
  ///   Local Service Manager
  ///   Manages the instance of the local service.
  /// </summary>
  internal class WelvolioWrapper
  {
    /// <summary>
    /// A user id that never gets a main business area. It is compared ignoring case, so "Config"
    /// also matches.
    /// </summary>
    private const string ConfigUser = "config";
    /// <summary>
    /// Created on the first read of Instance and reused after that. The constructor is protected,
    /// so other code reaches the class through Instance.
    /// </summary>
    private static WelvolioWrapper instance;
    private IService<IPartnerDataService> partnerDataService;
    private IService<ISecurityService> securityService;
    private IServiceFactory serviceFactory;
    private string mainBusinessArea;

    /// <summary>
    /// Gets the service factory.
    /// </summary>
    /// <value>
    /// The service factory.
    /// </value>
    protected IServiceFactory ServiceFactory
    {
      get
      {
        if (serviceFactory == null)
        {
          serviceFactory = new ServiceFactory();
        }
        return serviceFactory;
      }
    }

    /// <summary>
    ///   Gets the partner data proxy.
    /// </summary>
    /// <value>
    ///   The partner data proxy.
    /// </value>
    public IService<IPartnerDataService> PartnerDataService
    {
      get
      {
        if (partnerDataService == null)
        {
          // The wrapper is fetched once and reused by every later call, both for the list and for
          // the profile.
          partnerDataService = ServiceFactory.GetPartnerDataService();
        }

        return partnerDataService;
      }
    }

    /// <summary>
    /// Gets the security service.
    /// </summary>
    /// <value>
    /// The security service.
    /// </value>
    protected IService<ISecurityService> SecurityService
    {
      get
      {
        if (securityService == null)
        {
          securityService = ServiceFactory.GetSecurityService();
        }

        return securityService;
      }
    }

    /// <summary>
    ///   Gets the instance.
    /// </summary>
    /// <value>
    ///   The instance.
    /// </value>
    public static WelvolioWrapper Instance
    {
      get
      {
        if (instance == null)
        {
          instance = new WelvolioWrapper();
        }

        return instance;
      }
    }

    /// <summary>
    /// Gets the main business area.
    /// </summary>
    /// <value>
    /// The main business area.
    /// </value>
    public string MainBusinessArea
    {
      get
      {
        // A null result is not cached, so each read after a skipped or failed lookup calls both
        // services again.
        if (mainBusinessArea == null)
        {
          mainBusinessArea = GetMainBusinessArea();
        }

        return mainBusinessArea;
      }
    }

    /// <summary>
    ///   Initializes a new instance of the <see cref="WelvolioWrapper" /> class.
    /// </summary>
    protected WelvolioWrapper()
    {

    }

    /// <summary>
    /// Gets the business areas.
    /// </summary>
    /// <returns></returns>
    public List<string> GetBusinessAreas()
    {
      Tracer.TraceVerboseEntered();

      var businessAreas = new List<string>();

      try
      {
        BusinessAreas areas = PartnerDataService.Proxy.GetBusinessAreas(new PartnerRequest());

        // Only the Area text of each entry is kept, in the order the service returns them.
        foreach (BusinessArea area in areas)
        {
          businessAreas.Add(area.Area);
        }
      }
      catch (Exception ex)
      {
        // Entries added before the failure stay in the list, so a partial list can be returned.
        Tracer.TraceException(ex);
      }

      Tracer.TraceVerboseLeaving(businessAreas);

      return businessAreas;
    }

    /// <summary>
    /// Gets the main business area.
    /// </summary>
    /// <returns></returns>
    private string GetMainBusinessArea()
    {
      Tracer.TraceVerboseEntered();

      string area = null;

      try
      {
        string userId = GetCurrentUserId();

        // GetCurrentUserId returns an empty string when its call fails, so a failed user lookup
        // skips the profile request and leaves area null.
        if (!string.IsNullOrEmpty(userId) && !userId.Equals(ConfigUser, StringComparison.InvariantCultureIgnoreCase))
        {
          PartnerProfile profile = PartnerDataService.Proxy.GetPartnerProfile(new PartnerRequest());

          // If the profile is null, the resulting exception is caught below and area stays null.
          area = profile.MainBusinessArea;
        }
      }
      catch (Exception ex)
      {
        Tracer.TraceException(ex);
      }

      Tracer.TraceVerboseLeaving(area);

      return area;
    }

    /// <summary>
    /// Gets the current user id.
    /// </summary>
    /// <returns></returns>
    private string GetCurrentUserId()
    {
      Tracer.TraceVerboseEntered();

      // The empty default is what callers see when the security call throws.
      string userName = string.Empty;

      try
      {
        var response = SecurityService.Proxy.GetCurrentUserId(new UserIdRequest());

        userName = response.UserId;
      }
      catch (Exception ex)
      {
        Tracer.TraceException(ex);
      }

      Tracer.TraceVerboseLeaving(userName);

      return userName;
    }
  }
}

/*
 * Fetches the business-area names from the partner data service: it asks the lazily created
 * ServiceFactory for a proxy, sends an empty PartnerRequest and copies each returned entity's Area
 * into a new list of strings.
 */
using System.Collections.Generic;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.UpdateInformation.Proxies;

namespace SeldeVan.Waf.UpdateInformation
{
  /// <summary>
  /// Wrapping the calls sent to Welvolio-server.
  /// </summary>
  internal class WelvolioWrapper
  {
    private IServiceFactory serviceFactory;

    /// <summary>
    /// A ServiceFactory is created on first use when none has been set; the private setter allows
    /// only this class to supply another factory.
    /// </summary>
    protected IServiceFactory ServiceFactory
    {
      get
      {
        if (this.serviceFactory == null)
        {
          this.serviceFactory = new ServiceFactory();
        }
        return this.serviceFactory;
      }
      private set
      {
        this.serviceFactory = value;
      }
    }

    /// <summary>
    /// Gets the business areas.
    /// </summary>
    /// <returns>List of business areas.</returns>
    public List<string> GetBusinessAreas()
    {
      Tracer.TraceVerboseEntered();
      List<string> businessAreas = new List<string>();

      var proxy = this.ServiceFactory.GetPartnerDataService();
      var businessAreasLocals = proxy.Proxy.GetBusinessAreas(new SybeNiaWcfServiceLibrary.PartnerRequest());
      foreach (SybeNia.Common.Entities.BusinessArea welvolioBusinessArea in businessAreasLocals)
      {
        businessAreas.Add(welvolioBusinessArea.Area);
      }

      Tracer.TraceVerboseLeaving(businessAreas);
      return businessAreas;
    }
  }
}

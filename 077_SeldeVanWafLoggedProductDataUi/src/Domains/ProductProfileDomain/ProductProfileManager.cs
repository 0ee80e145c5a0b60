/*
 * Looks up the business area of the company for a chassis series through the product profile
 * service. The series is trimmed before the request is built, so a null series throws from Trim. A
 * missing service connection, a null response or an error response all give a warning trace and a
 * null result, which callers must handle.
 */
using System;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.LoggedProductData.Ui.Domains.ProductDomain;
using SeldeVan.Waf.LoggedProductData.Ui.Proxies;
using SeldeVan.Waf.ProductProfileService.Services;

namespace SeldeVan.Waf.LoggedProductData.Ui.Domains.ProductProfileDomain
{
  /// <summary>
  /// Product profile manager based on the ProductProfile service.
  /// </summary>
  public class ProductProfileManager : IProductProfileManager
  {
    #region Fields

    private const string _typeName = "ProductProfileManager";

    #endregion

    #region Properties

    protected IService<IProductProfileService> ProductProfileService { get; set; }
    protected IProductManager ProductManager { get; set; }

    #endregion


    #region Constructors, Destructors

    public ProductProfileManager()
      : this(new ServiceFactory())
    {

    }

    public ProductProfileManager(IServiceFactory serviceFactory)
    {
      if (serviceFactory == null)
      {
        throw new ArgumentNullException("serviceFactory");
      }

      // Without a binding the service stays null, and lookups then return null instead of failing.
      if (serviceFactory.CanCreateBinding())
      {
        ProductProfileService = serviceFactory.GetProductProfileService();
      }

      ProductManager = new ProductManager(serviceFactory);
    }

    ~ProductProfileManager()
    {
      if (ProductProfileService != null)
      {
        ProductProfileService.Close();
      }
    }

    #endregion


    #region Public Methods

    public string GetBusinessAreaByChassisSeries(string chassisSeries)
    {
      return GetBusinessArea(chassisSeries.Trim());
    }

    #endregion


    #region Private Methods

    private string GetBusinessArea(string chassisSeries)
    {
      Tracer.TraceVerboseEntered();

      string company = null;

      var request = new GetCompanyFromChassisSeriesRequest(chassisSeries);
      // The ternary avoids calling a missing service; the null response then takes the warning
      // branch below.
      var response = ProductProfileService != null ? ProductProfileService.Proxy.GetCompanyFromChassisSeries(request) : null;

      if (response != null && response.Error == null)
      {
        company = response.Company.BusinessArea;
      }
      else
      {
        Tracer.TraceWarning("No Company found for ChassisSeries: {0}", chassisSeries);
      }

      Tracer.TraceVerboseLeaving();
      return company;
    }

    #endregion
  }
}

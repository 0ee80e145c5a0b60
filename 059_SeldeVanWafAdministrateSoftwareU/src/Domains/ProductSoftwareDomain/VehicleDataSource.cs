/*
 * Where vehicle data comes from; GetProduct defaults to Central.
 */
namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
  public enum VehicleDataSource
  {
    Cached,
    Central,
  }
}

/*
 * Defines the request types for product data readouts: an empty abstract base, and a readout
 * request carrying readout type, chassis, nodes and product.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using SeldeVan.Waf.LoggedProductData.Common;
using SeldeVan.Waf.LoggedProductData.Domains.ProductDomain;

namespace SeldeVan.Waf.LoggedProductData.Controllers
{
  public abstract class Request
  {
  }
  public class DataReadoutRequest : Request 
  {
    public ReadoutType TypeOfReadout { get; set; }
    public Business.Controllers.Common.ChassisId ChassisId { get; set; }
    /// <summary>
    /// Only checked for Selected readouts, where it must be non-null and non-empty.
    /// </summary>
    public List<NodeId> NodeList { get; set; }
    public string ProductId { get; set; }
  }
}

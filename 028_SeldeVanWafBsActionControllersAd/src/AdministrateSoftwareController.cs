/*
 * Declares a controller with no members of its own; its behavior is inherited from
 * ApplicationControllerBase.
 */
using SeldeVan.Waf.BsActionControllers.Common;

namespace SeldeVan.Waf.BsActionControllers.AdministrateSoftware
{
   public class AdministrateSoftwareController : ApplicationControllerBase
   {
      /// <summary>
      /// Empty parameterless constructor; only the base constructor runs.
      /// </summary>
      public AdministrateSoftwareController()
      {
      }
   }
}

/*
 * Declares a controller on ApplicationControllerBase that adds only an empty constructor.
 */
using SeldeVan.Waf.BsActionControllers.Common;

namespace SeldeVan.Waf.BsActionControllers.VMacOnline
{
    public class VMacOnlineController : ApplicationControllerBase
    {
        /// <summary>
        /// Implicitly runs the base class's parameterless constructor before this empty body.
        /// </summary>
        public VMacOnlineController()           
        {
        }

       
    }
}

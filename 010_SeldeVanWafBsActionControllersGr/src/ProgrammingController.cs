/*
 * Defines a controller that adds nothing to the behavior of ApplicationControllerBase.
 */
namespace SeldeVan.Waf.BsActionControllers.GradeX.Programming
{
    public class ProgrammingController : SeldeVan.Waf.BsActionControllers.Common.ApplicationControllerBase
    {
        /// <summary>
        /// The body is empty, so construction only runs the base class's parameterless constructor.
        /// </summary>
        public ProgrammingController()
        {

        }
    }
}

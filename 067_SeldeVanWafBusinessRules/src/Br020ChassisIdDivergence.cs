using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.BusinessRules
{
    /// <summary>
    /// A business rule to get the chassis id divergence information
    /// </summary>
    /// <story referenceid="#39190"></story>
    public class Br020ChassisIdDivergence : IChassisIdDivergence
    {
        /// <summary>
        /// Gets the Chassis Id Divergence informarion.
        /// If it is TEA 2+ product then the mid will return "220".
        /// Otherwise false
        /// </summary>
        /// <param name="tea2NodeId">The node id to check for chassis Id divergence</param>
        /// <returns>True if there is Chassis ID divergence.
        /// Otherwise false</returns>
        public bool GetChassisIdDivergence(Tea2NodeId tea2NodeId)
        {
            return tea2NodeId.Mid == "220";
        }
    }
}

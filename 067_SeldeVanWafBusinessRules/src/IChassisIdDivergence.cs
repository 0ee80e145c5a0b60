/*
 * Contract returning a boolean divergence result for one Tea2NodeId.
 */
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.BusinessRules
{
    public interface IChassisIdDivergence
    {
        bool GetChassisIdDivergence(Tea2NodeId tea2NodeId);
    }
}

/*
 * The Waf.Common (client-side) node ids that WafCommonToBusinessOrchestratorProfile maps into the
 * model: a TEA2 node by its MID, a TEA2+ node by its name parts. ChassisId of this namespace is in
 * SeldeVan.Waf.Utility.
 */
namespace SeldeVan.Waf.Common
{
    public class Tea2NodeId
    {
        public string Mid { get; set; }
    }

    public class Tea2PlusNodeId
    {
        public string Family { get; set; }

        public string Type { get; set; }

        public string Position { get; set; }
    }
}

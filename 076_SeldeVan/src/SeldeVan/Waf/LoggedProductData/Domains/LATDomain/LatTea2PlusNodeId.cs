/*
 * Node id built from a LatNodeName; ToString returns its dotted form and needs NodeName set.
 */
namespace SeldeVan.Waf.LoggedProductData.Domains.LATDomain
{
    public class LatTea2PlusNodeId : LatNodeId
    {
        public LatNodeName NodeName { get; set; }        
        public override string ToString()
        {
            return NodeName.ToString();
        }
    }
}

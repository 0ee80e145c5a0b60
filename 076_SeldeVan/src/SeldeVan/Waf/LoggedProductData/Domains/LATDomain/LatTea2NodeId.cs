/*
 * Node id made of a single Mid string, which ToString returns unchanged.
 */
namespace SeldeVan.Waf.LoggedProductData.Domains.LATDomain
{   
    public class LatTea2NodeId : LatNodeId
    {        
        public string Mid { get; set; }
        public override string ToString()
        {
            return Mid;
        }
    }
}

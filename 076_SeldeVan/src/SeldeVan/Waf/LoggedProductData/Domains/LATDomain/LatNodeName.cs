/*
 * Three-part node name; ToString joins Family, Type and Position with dots, so A, B, 1 gives
 * "A.B.1".
 */
namespace SeldeVan.Waf.LoggedProductData.Domains.LATDomain
{
    public class LatNodeName
    {
        public string Family { get; set; }
        public string Type { get; set; }
        public string Position { get; set; }

        public override string ToString()
        {
            return Family + "." + Type + "." + Position;
        }
    }    
}

namespace SeldeVan.Waf.LoggedProductData.Domains.LATDomain
{
    using SeldeVan.Waf.LoggedProductData.Domains.LATDomain.Common;

    /// <summary>
    /// This Class defines a Revision
    /// </summary>
    public class Revision
    {
        public Stage stage { get; set; }
        public string issue { get; set; }        
    }
}

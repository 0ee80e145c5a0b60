using SeldeVan.Waf.LoggedProductData.Domains.ProductDomain;

namespace SeldeVan.Waf.LoggedProductData.Domains.LATDomain.Common
{
    public enum ReadoutVersion
    {
        /// <summary>
        /// FST system
        /// </summary>
        v1,

        /// <summary>
        /// CVN system
        /// </summary>
        v2,

        /// <summary>
        /// Optima system
        /// </summary>
        v3
    }
}

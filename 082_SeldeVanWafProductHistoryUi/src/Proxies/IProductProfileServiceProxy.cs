namespace SeldeVan.Waf.ProductHistory.Ui.Proxies
{
    #region Using Directives

    using System;

    using SeldeVan.Waf.ProductHistory.Services;

    #endregion

    /// <summary>
    /// Interface for the proxy for the ProductProfileService.
    /// </summary>
    internal interface IProductProfileServiceProxy
    {
        /// <summary>
        /// Gets the display name of the electrical system.
        /// </summary>
        /// <param name="product">The product.</param>
        /// <param name="electricalSystemId">The electrical system id.</param>
        /// <returns>Returns the display name of the electrical system if a display name could be retrieved; otherwise, <see cref="String.Empty"/>.</returns>
        string GetElectricalSystemDisplayName(Product product, int electricalSystemId);

        /// <summary>
        /// Gets the product type display name.
        /// </summary>
        /// <param name="product">The product.</param>
        /// <param name="productTypeId">The product type id.</param>
        /// <returns>Returns the display name of the product type if a the product type could be retrieved; otherwise, <see cref="String.Empty"/>.</returns>
        string GetProductTypeDisplayName(Product product, string productTypeId);
    }
}

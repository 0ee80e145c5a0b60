namespace SeldeVan.Waf.ProductHistory.Ui.Repositories
{
    using SeldeVan.Waf.ProductHistory.Services;
    using SeldeVan.Waf.ProductHistory.Ui.Domain;

    /// <summary>
    /// Interface responsible for handling product info data.
    /// </summary>
    internal interface IProductInfoRepository
    {
        /// <summary>
        /// Gets a <see cref="Product"/>, which is used for fetching the product information.
        /// </summary>
        /// <param name="productIdentification">The product identification.</param>
        /// <returns> A <see cref="Product"/> with the needed properties. </returns>
        Product GetProductInfo(ProductIdentification productIdentification);
    }
}

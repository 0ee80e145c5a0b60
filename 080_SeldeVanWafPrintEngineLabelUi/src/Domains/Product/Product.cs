namespace SeldeVan.Waf.PrintEngineLabel.Ui.Domains.Product
{
    /// <summary>
    /// Defines a product.
    /// </summary>
    public class Product
    {
        #region Properties

        /// <summary>
        /// Gets the ChassisId.
        /// </summary>
        public string ChassisId { get; set; }

        /// <summary>
        /// Gets the Vin.
        /// </summary>
        public string Vin { get; set; }

        /// <summary>
        /// Gets the EmissionLevelCode.
        /// </summary>
        public string EmissionLevelCode { get; set; }

        /// <summary>
        /// Gets the brand.
        /// </summary>
        public ProductBrand Brand { get; set; }

        #endregion
    }
}

namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util.UnitConverters
{
    #region Using Directives

    using System.Collections.Generic;

    using SeldeVan.Waf.ProductHistory.Ui.Domain;

    #endregion

    /// <summary>
    /// Interface to convert the unit of the item of the product operation parameter.
    /// </summary>
    internal interface IProductOperationUnitConverter
    {
        /// <summary>
        /// Method to convert the unit of the items of the product operation parameter.
        /// </summary>
        /// <param name="steps">The items of product operation parameter.</param>
        void ConvertUnits(ICollection<OperationStepInformation> steps);
    }
}

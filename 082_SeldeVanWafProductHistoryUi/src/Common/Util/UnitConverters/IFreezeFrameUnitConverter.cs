namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util.UnitConverters
{
    #region Using Directives

    using System.Collections.Generic;

    using SeldeVan.Waf.ProductHistory.Ui.Domain;
    using SeldeVan.Waf.ProductService.Services;

    #endregion

    /// <summary>
    /// Interface to convert the unit of the item of the freeze frame parameter.
    /// </summary>
    internal interface IFreezeFrameUnitConverter
    {
        /// <summary>
        /// Method to convert the unit of the items of the freeze frame parameter.
        /// </summary>
        /// <param name="items">The items of freeze frame parameter.</param>
        /// <param name="targetMeasurementSystemType">The target measurement system type.</param>
        void ConvertUnits(IList<FreezeFrameValue> items, MeasurementSystemType targetMeasurementSystemType);
    }
}

namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util.UnitConverters
{
    using System.Collections.Generic;

    using SeldeVan.Waf.ProductHistory.Ui.Domain;

    /// <summary>
    /// Interface to convert the unit of the item of the stored parameter parameter.
    /// </summary>
    internal interface IStoredParameterUnitConverter
    {
        /// <summary>
        /// Method to convert the unit of the items of the stored parameter parameter.
        /// </summary>
        /// <param name="items">The items of stored parameter parameter.</param>
        void ConvertUnits(IList<StoredParameterItem> items);
    }
}

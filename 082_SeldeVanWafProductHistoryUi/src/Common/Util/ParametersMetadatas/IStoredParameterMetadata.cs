namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util.ParametersMetadatas
{
    #region Using Directives

    using System.Collections.Generic;

    using SeldeVan.Waf.ProductHistory.Ui.Domain;

    #endregion

    /// <summary>
    /// Interface that extracts the metadata from the items for the stored parameter parameters.
    /// </summary>
    internal interface IStoredParameterMetadata
    {
        /// <summary>
        /// Method that extracts the metadata for the stored parameter items.
        /// </summary>
        /// <param name="storedParameterItems">The stored parameter items.</param>
        void GetParametersMetadata(IList<StoredParameterItem> storedParameterItems);
    }
}

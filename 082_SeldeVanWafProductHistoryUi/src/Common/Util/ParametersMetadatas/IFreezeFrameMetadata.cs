namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util.ParametersMetadatas
{
    #region Using Directives

    using System.Collections.Generic;

    using SeldeVan.Waf.ProductHistory.Ui.Domain;

    #endregion

    /// <summary>
    /// Interface that extracts the metadata from the items for the freeze frame parameters.
    /// </summary>
    internal interface IFreezeFrameMetadata
    {
        /// <summary>
        /// Method that extracts the metadata for the freeze frame items.
        /// </summary>
        /// <param name="freezeFrameValues">The freeze frame items.</param>
        void GetParametersMetadata(IList<FreezeFrameValue> freezeFrameValues);
    }
}

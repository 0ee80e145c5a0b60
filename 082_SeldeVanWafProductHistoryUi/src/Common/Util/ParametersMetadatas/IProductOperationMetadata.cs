namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util.ParametersMetadatas
{
    #region Using Directives

    using System.Collections.Generic;

    using SeldeVan.Waf.ProductHistory.Ui.Domain;

    #endregion

    /// <summary>
    /// Interface that extracts the metadata from the items for the product operation parameters.
    /// </summary>
    internal interface IProductOperationMetadata
    {
        /// <summary>
        /// Method that extracts the metadata for the operation step items.
        /// </summary>
        /// <param name="operationSteps">The operation step items.</param>
        void GetParametersMetadata(ICollection<OperationStepInformation> operationSteps);
    }
}

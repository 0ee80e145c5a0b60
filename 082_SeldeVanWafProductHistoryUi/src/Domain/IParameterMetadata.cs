namespace SeldeVan.Waf.ProductHistory.Ui.Domain
{
    #region Using Directives

    using System;

    #endregion

    /// <summary>
    /// Interface that must be implemented when parameter values needs to be displayed
    /// with a certain number of decimals.
    /// </summary>
    internal interface IParameterMetadata
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the number of defined decimals should be used for formatting.
        /// </summary>
        Nullable<int> DefinedNumberOfDecimals { get; set; }
        #endregion
    }
}

namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util
{
    #region Using Directives

    using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
    using SeldeVan.Waf.ProductService.Services;

    #endregion

    /// <summary>
    /// Interface for lookin up the caption for parameter code.
    /// </summary>
    internal interface IParameterCaptionLookup
    {
        /// <summary>
        /// Lookup the caption for the given parameter code.
        /// </summary>
        /// <param name="parameterCode">The parameter code.</param>
        /// <returns>The caption for the given parameter code if there is any; otherwise, empty.</returns>
        string LookUpParameterCaptionFor(string parameterCode);
    }
}

namespace SeldeVan.Waf.ProductHistory.Ui.Domain
{
    #region Using Directives

    using SeldeVan.Baf.Ui.Common.Attributes;

    using SeldeVan.Waf.ProductHistory.Ui.Common.Resources;

    #endregion

    /// <summary>
    /// The node comparison state.
    /// </summary>
    public enum NodeComparisonState
    {
        #region Public Fields

        /// <summary>
        /// Before snapshot comparison state
        /// </summary>
        [LocalizableDescription("hdrSwdlBefore", typeof(UiTexts))]
        Before, 

        /// <summary>
        /// After snapshot comparison state
        /// </summary>
        [LocalizableDescription("hdrSwdlAfter", typeof(UiTexts))]
        After
        #endregion
    }
}

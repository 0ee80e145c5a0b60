namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Template
{
    using System.ComponentModel;

    using SeldeVan.Baf.Ui.Common.Attributes;
    using SeldeVan.Waf.ParameterProgramming.Ui.Common.Resources;

    /// <summary>
    /// Enum representing the possible results during validation of a parameter value.
    /// </summary>
    internal enum ValidationResult
    {
        /// <summary>
        /// Every is OK.
        /// </summary>
        [Description("")]
        Valid,

        /// <summary>
        /// The current value of a parameter is not available in the current product.
        /// </summary>
        [LocalizableDescription("msgParameterMissingInProduct", typeof(UiTexts))]
        NotAvailable,

        /// <summary>
        /// The current value of a parameter is out of range.
        /// </summary>
        [LocalizableDescription("msgParameterValidationFailed", typeof(UiTexts))]
        OutOfRange,

        /// <summary>
        /// The current value of a parameter is chassis specific.
        /// </summary>
        [LocalizableDescription("msgChassisSpecificParameter", typeof(UiTexts))]
        ChassisSpecific
    }
}

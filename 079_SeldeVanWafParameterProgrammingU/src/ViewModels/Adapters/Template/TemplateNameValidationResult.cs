namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Template
{
    using System.ComponentModel;

    using SeldeVan.Baf.Ui.Common.Attributes;
    using SeldeVan.Waf.ParameterProgramming.Ui.Common.Resources;

    /// <summary>
    /// Enum representing the possible results during validation of a template name.
    /// </summary>
    internal enum TemplateNameValidationResult
    {
        /// <summary>
        /// Template name is unique.
        /// </summary>
        [Description("")]
        Valid,

        /// <summary>
        /// Template with given name already exist.
        /// </summary>
        [LocalizableDescription("lblTemplateName_AlreadyExists", typeof(UiTexts))]
        MustBeUnique,

        /// <summary>
        /// Template name length is out of range.
        /// </summary>
        [LocalizableDescription("lblTemplateName_OutOfRange", typeof(UiTexts))]
        OutOfRange,
    }
}

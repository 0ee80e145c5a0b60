namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Value
{
    using System;

    /// <summary>
    /// A string template value.
    /// </summary>
    [Serializable]
    public sealed class StringTemplateValue : TemplateValue, IStringTemplateValue
    {
        /// <summary>
        /// The value.
        /// </summary>
        object IPrimitiveTemplateValue.Value
        {
            get
            {
                return this.Value;
            }
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public string Value { get; set; }
    }
}

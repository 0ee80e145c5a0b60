namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Value
{
    using System;

    /// <summary>
    /// A boolean template value.
    /// </summary>
    [Serializable]
    public sealed class BooleanTemplateValue : TemplateValue, IBooleanTemplateValue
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
        public bool Value { get; set; }
    }
}

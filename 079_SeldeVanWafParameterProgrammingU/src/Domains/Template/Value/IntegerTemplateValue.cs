namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Value
{
    using System;

    /// <summary>
    /// An integer template value.
    /// </summary>
    [Serializable]
    public sealed class IntegerTemplateValue : TemplateValue, IIntegerTemplateValue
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
        public Int32 Value { get; set; }
    }
}

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Value
{
    using System;

    /// <summary>
    /// A complex template value item.
    /// </summary>
    [Serializable]
    public sealed class ComplexTemplateValueItem : IComplexTemplateValueItem
    {
        /// <summary>
        /// Gets or sets this item's identifier.
        /// </summary>
        public string Identifier { get; set; }

        /// <summary>
        /// Gets or sets the value of this item.
        /// </summary>
        public TemplateValue Value { get; set; }

        /// <summary>
        /// Gets the value from this item.
        /// </summary>
        ITemplateValue IComplexTemplateValueItem.Value
        {
            get
            {
                return this.Value;
            }
        }
    }
}

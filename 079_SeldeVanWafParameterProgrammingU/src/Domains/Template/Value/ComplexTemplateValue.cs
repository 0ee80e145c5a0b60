namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Value
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A complex template value.
    /// </summary>
    [Serializable]
    public sealed class ComplexTemplateValue : TemplateValue, IComplexTemplateValue
    {
        /// <summary>
        /// Gets or sets the items of the complex template value.
        /// </summary>
        public List<ComplexTemplateValueItem> Items { get; set; }

        /// <summary>
        /// The list of items.
        /// </summary>
        IEnumerable<IComplexTemplateValueItem> IComplexTemplateValue.Items
        {
            get
            {
                return this.Items;
            }
        }
    }
}

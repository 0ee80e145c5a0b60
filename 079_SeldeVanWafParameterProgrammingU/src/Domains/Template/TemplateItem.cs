namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template
{
    using System;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Value;

    /// <summary>
    /// A template item.
    /// </summary>
    [Serializable]
    public sealed class TemplateItem : ITemplateItem
    {
        /// <summary>
        /// Gets or sets the code of the parameter.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the value of the item.
        /// </summary>
        public TemplateValue Value { get; set; }

        /// <summary>
        /// Gets the value of the item.
        /// </summary>
        ITemplateValue ITemplateItem.Value
        {
            get
            {
                return this.Value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TemplateItem"/> class.
        /// </summary>
        public TemplateItem()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TemplateItem"/> class.
        /// </summary>
        /// <param name="code">The code of the parameter.</param>
        /// <param name="value">The value of the item.</param>
        public TemplateItem(string code, TemplateValue value)
            : this()
        {
            this.Code = code;
            this.Value = value;
        }
    }
}

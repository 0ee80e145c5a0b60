namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Value
{
    using System;

    /// <summary>
    /// A double template value.
    /// </summary>
    [Serializable]
    public sealed class DoubleTemplateValue : TemplateValue, IDoubleTemplateValue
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
        public double Value { get; set; }

        /// <summary>
        /// Gets or sets the Id of the unit.
        /// </summary>
        public string UnitId { get; set; }

        /// <summary>
        /// Gets or sets the caption of the unit.
        /// </summary>
        public string UnitCaption { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DoubleTemplateValue"/> class.
        /// </summary>
        public DoubleTemplateValue()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DoubleTemplateValue"/> class.
        /// </summary>
        /// <param name="unitId">The Id of the unit.</param>
        /// <param name="unitCaption">The caption of the unit.</param>
        public DoubleTemplateValue(string unitId, string unitCaption)
        {
            this.UnitId = unitId;
            this.UnitCaption = unitCaption;
        }
    }
}

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Repositories
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A persisted template.
    /// </summary>
    [Serializable]
    public class PersistedTemplate : IPersistedTemplate
    {
        /// <summary>
        /// Gets or sets the template name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the user who last saved the template.
        /// </summary>
        public string LastSavedBy { get; set; }

        /// <summary>
        /// Gets or sets the time the template was last saved.
        /// </summary>
        public DateTime LastSavedAt { get; set; }

        /// <summary>
        /// Gets or sets the business area of the template.
        /// </summary>
        public string BusinessArea { get; set; }

        /// <summary>
        /// Gets or sets the measurement system the template was created in.
        /// </summary>
        public MeasurementSystem MeasurementSystem { get; set; }

        /// <summary>
        /// Gets the items in this template.
        /// </summary>
        IEnumerable<ITemplateItem> IPersistedTemplate.Items
        {
            get
            {
                return this.Items;
            }
        }

        /// <summary>
        /// Gets or sets the list of items in this template.
        /// </summary>
        public List<TemplateItem> Items { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PersistedTemplate"/> class.
        /// </summary>
        public PersistedTemplate()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PersistedTemplate"/> class.
        /// </summary>
        /// <param name="name">The template name.</param>
        /// <param name="lastSavedBy">The user that last saved.</param>
        /// <param name="lastSavedAt">The time the template was last saved.</param>
        /// <param name="businessArea">The business area of the template.</param>
        /// <param name="measurementSystem">The measurement system the template was created in.</param>
        /// <param name="items">The list of items in this template.</param>
        public PersistedTemplate(string name, string lastSavedBy, DateTime lastSavedAt, string businessArea, MeasurementSystem measurementSystem, List<TemplateItem> items)
        {
            this.Name = name;
            this.LastSavedBy = lastSavedBy;
            this.LastSavedAt = lastSavedAt;
            this.BusinessArea = businessArea;
            this.MeasurementSystem = measurementSystem;
            this.Items = items;
        }
    }
}

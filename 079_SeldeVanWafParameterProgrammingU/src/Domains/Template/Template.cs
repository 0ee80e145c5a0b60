namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Authorization;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Repositories;

    /// <summary>
    /// A template for parameters.
    /// </summary>
    internal sealed class Template : ITemplate
    {
        /// <summary>
        /// The user authorization unit.
        /// </summary>
        private readonly IUserAuthorization userAuthorization;

        /// <summary>
        /// Gets a value indicating whether the template can be edited.
        /// </summary>
        public bool IsEditable
        {
            get
            {
                return Items != null && 
                    Items.All(i => this.userAuthorization.GetParameterPermission(i.Code) == Parameter.ParameterPermission.ReadWrite);
            }
        }

        /// <summary>
        /// Gets or sets the name of the template.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets the original name of the template.
        /// </summary>
        public string OriginalName { get; private set; }

        /// <summary>
        /// Gets or sets the user of the last save.
        /// </summary>
        public string LastSavedBy { get; set; }

        /// <summary>
        /// Gets or sets the time of the last save.
        /// </summary>
        public DateTime LastSavedAt { get; set; }

        /// <summary>
        /// Gets or sets the business area.
        /// </summary>
        public string BusinessArea { get; set; }

        /// <summary>
        /// Gets the measurement system.
        /// </summary>
        public MeasurementSystem MeasurementSystem { get; private set; }

        /// <summary>
        /// Gets the items of the template.
        /// </summary>
        public ICollection<ITemplateItem> Items { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Template"/> class.
        /// </summary>
        /// <param name="businessArea">The business area.</param>
        /// <param name="measurementSystem">The measurement system.</param>
        /// <param name="items">The items of the template.</param>
        /// <param name="userAuthorization">The user authorization.</param>
        public Template(string businessArea, MeasurementSystem measurementSystem, IEnumerable<ITemplateItem> items, IUserAuthorization userAuthorization)
        {
            this.BusinessArea = businessArea;
            this.MeasurementSystem = measurementSystem;
            this.Items = new List<ITemplateItem>(items);
            this.userAuthorization = userAuthorization;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Template"/> class.
        /// </summary>
        /// <param name="name">The name of the template.</param>
        /// <param name="lastSavedBy">The user of the last save.</param>
        /// <param name="lastSavedAt">The time of the last save.</param>
        /// <param name="businessArea">The business area.</param>
        /// <param name="measurementSystem">The measurement system.</param>
        /// <param name="items">The items of the template.</param>
        /// <param name="userAuthorization">The user authorization.</param>
        public Template(string name, string lastSavedBy, DateTime lastSavedAt, string businessArea, MeasurementSystem measurementSystem, IEnumerable<ITemplateItem> items, IUserAuthorization userAuthorization)
            : this(businessArea, measurementSystem, items, userAuthorization)
        {
            this.Name = name;
            this.OriginalName = name;
            this.LastSavedBy = lastSavedBy;
            this.LastSavedAt = lastSavedAt;
        }

        /// <summary>
        /// Saves the template.
        /// </summary>
        /// <param name="lastSavedBy">The user of the last save.</param>
        public void Save(string lastSavedBy)
        {
            this.OriginalName = this.Name;
            this.LastSavedBy = lastSavedBy;
            this.LastSavedAt = DateTime.Now;

            this.OnSaved();
        }

        /// <summary>
        /// The Saved event.
        /// </summary>
        public event EventHandler Saved;

        /// <summary>
        /// Raises the Saved event.
        /// </summary>
        private void OnSaved()
        {
            if (this.Saved != null)
            {
                this.Saved(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Adds the specified item to the template.
        /// </summary>
        /// <param name="item">The item to add to the template.</param>
        public void AddTemplateItem(ITemplateItem item)
        {
            this.Items.Add(item as TemplateItem);
        }

        /// <summary>
        /// Removes the item specified by the code from the template.
        /// </summary>
        /// <param name="code">The code of the item to remove from the template.</param>
        public void RemoveTemplateItem(string code)
        {
            var tobeRemoved = this.Items.FirstOrDefault(t => t.Code == code);

            if (tobeRemoved != null)
            {
                this.Items.Remove(tobeRemoved);
            }
        }
    }
}

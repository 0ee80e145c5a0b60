namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Template
{
    using System;
    using System.Collections.ObjectModel;

    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    internal partial interface ITemplate
    {
        /// <summary>
        /// Gets or sets the name of the template.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets the point in time the template was saved last.
        /// </summary>
        DateTime LastSavedAt { get; }

        /// <summary>
        /// Gets the underlying template.
        /// </summary>
        Domains.Template.ITemplate Source { get; }

        /// <summary>
        /// Gets the parameters of the template.
        /// </summary>
        ObservableCollection<ITemplateParameterListItem> Items { get; }

        /// <summary>
        /// Gets the result of the template name validation.
        /// </summary>
        TemplateNameValidationResult NameValidationResult { get; }

        /// <summary>
        /// Gets the user who saved the template last.
        /// </summary>
        string LastSavedBy { get; }

        /// <summary>
        /// Adds a new entry to the Items collection.
        /// </summary>
        /// <param name="listItem">ITemplateParameterListItem object representing the parameter in the template list.</param>
        /// <param name="templateItem">ITemplateItem object representing the parameter in the template.</param>
        void AddParameterToList(ITemplateParameterListItem listItem, Domains.Template.ITemplateItem templateItem);

        /// <summary>
        /// Removes an entry from the Items collection.
        /// </summary>
        /// <param name="listItem">ITemplateParameterListItem representing the entry to remove.</param>
        void RemoveParameterFromList(ITemplateParameterListItem listItem);

        /// <summary>
        /// Validates the given template name regarding the template name duplicates.
        /// </summary>
        /// <param name="name">Name to validate.</param>
        /// <returns>Result of the validation.</returns>
        TemplateNameValidationResult Validate(string name);
    }
}

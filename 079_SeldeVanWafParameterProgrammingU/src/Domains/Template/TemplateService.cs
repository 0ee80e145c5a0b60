namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Exceptions;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Factories;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Repositories;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Value;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Value.Factories;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;
    using Authorization;
    using MeasurementSystem = SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Repositories.MeasurementSystem;

    internal class TemplateService : ITemplateService
    {
        /// <summary>
        /// The template repository.
        /// </summary>
        private readonly ITemplateRepository repository;

        /// <summary>
        /// The factory to create templates with.
        /// </summary>
        private readonly ITemplateFactory templateFactory;

        /// <summary>
        /// The factory to create template values with.
        /// </summary>
        private readonly ITemplateValueFactory templateValueFactory;

        /// <summary>
        /// The user authorization.
        /// </summary>
        private readonly IUserAuthorization userAuthorization;

        /// <summary>
        /// The measurement system the <see cref="ITemplate" /> is in.
        /// </summary>
        private readonly MeasurementSystem measurementSystem;

        /// <summary>
        /// The current product.
        /// </summary>
        private readonly IProduct currentProduct;

        /// <summary>
        /// Initializes a new instance of the <see cref="TemplateService" /> class.
        /// </summary>
        /// <param name="repository">The template repository.</param>
        /// <param name="templateFactory">The factory to create templates with.</param>
        /// <param name="templateValueFactory">The factory to create template values with.</param>
        /// <param name="userAuthorization">The user authorization.</param>
        /// <param name="measurementSystem">The current measurement system.</param>
        /// <param name="product">The current product.</param>
        public TemplateService(ITemplateRepository repository, ITemplateFactory templateFactory, ITemplateValueFactory templateValueFactory, IUserAuthorization userAuthorization, MeasurementSystem measurementSystem, IProduct product)
        {
            if (repository == null)
            {
                throw new ArgumentNullException("repository");
            }

            if (templateFactory == null)
            {
                throw new ArgumentNullException("templateFactory");
            }

            if (templateValueFactory == null)
            {
                throw new ArgumentNullException("templateValueFactory");
            }

            if (userAuthorization == null)
            {
                throw new ArgumentNullException("userAuthorization");
            }

            if (product == null)
            {
                throw new ArgumentNullException("product");
            }

            this.repository = repository;
            this.templateFactory = templateFactory;
            this.templateValueFactory = templateValueFactory;
            this.userAuthorization = userAuthorization;
            this.measurementSystem = measurementSystem;
            this.currentProduct = product;
        }

        /// <summary>
        /// Gets all templates from the repository.
        /// </summary>
        /// <returns>All templates in measurment system and current product.</returns>
        public IEnumerable<ITemplate> GetTemplates()
        {
            Tracer.TraceVerboseEntered();
            var templates = this.repository.RetrieveAll()
                .Where(t => t.BusinessArea == currentProduct.BusinessArea && t.MeasurementSystem == this.measurementSystem)
                .Select(t => this.templateFactory.Create(t, this.userAuthorization)).ToList();
            Tracer.TraceVerboseLeaving();
            return templates;
        }

        /// <summary>
        /// Gets the template with the specified name.
        /// </summary>
        /// <param name="name">The name of the template.</param>
        /// <returns>The found template or <c>null</c> if no such template exists.</returns>
        public ITemplate GetTemplate(string name)
        {
            try
            {
                return this.templateFactory.Create(this.repository.RetrieveByName(name), this.userAuthorization);
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
                return null;
            }
        }

        /// <summary>
        /// Creates an empty template.
        /// </summary>
        /// <returns>A new template.</returns>
        public ITemplate Create()
        {
            return this.templateFactory.Create(this.currentProduct.BusinessArea, this.measurementSystem, new List<TemplateItem>(), this.userAuthorization);
        }

        /// <summary>
        /// Verifies whether the template name is valid.
        /// </summary>
        /// <param name="name">The template name.</param>
        /// <param name="template">The template.</param>
        /// <returns>A value indicating whether the template name is valid.</returns>
        public bool IsNewTemplateNameValid(string name, ITemplate template)
        {
            return name == template.OriginalName || this.IsTemplateNameValid(name);
        }

        /// <summary>
        /// Verifies whether the template name is valid.
        /// </summary>
        /// <param name="name">The template name.</param>
        /// <returns>A value indicating whether the template name is valid.</returns>
        private bool IsTemplateNameValid(string name)
        {
            return !string.IsNullOrEmpty(name) && !this.repository.VerifyTemplateExists(name);
        }

        /// <summary>
        /// Generates a new template name with suffix based on the titles of other templates.
        /// </summary>
        /// <param name="name">The current template name to generate a new one for.</param>
        /// <returns>A valid template name.</returns>
        private string GenerateDuplicatedTemplateName(string name)
        {
            var suffixNumber = 1;
            var newName = name;
            while (!this.IsTemplateNameValid(newName = string.Format("{0} ({1})", name, suffixNumber)))
            {
                suffixNumber++;
            }

            return newName;
        }

        /// <summary>
        /// Duplicates the original template.
        /// </summary>
        /// <param name="original">The original template which should be duplicated.</param>
        /// <param name="userId">The user id for the last save.</param>
        /// <returns>An copy of the original template with new name.</returns>
        public ITemplate Duplicate(ITemplate original, string userId)
        {
            var name = this.GenerateDuplicatedTemplateName(original.Name);
            var duplicate = this.templateFactory.CreateCopy(original, name, this.userAuthorization);
            this.Save(duplicate, userId);
            return duplicate;
        }

        /// <summary>
        /// Saves the specified template.
        /// </summary>
        /// <param name="template">The template.</param>
        /// <param name="userId">The user id for the last save.</param>
        public void Save(ITemplate template, string userId)
        {
            if (!string.IsNullOrEmpty(template.OriginalName) && template.Name != template.OriginalName)
            {
                this.repository.Remove(template.OriginalName);
            }

            template.Save(userId);

            this.repository.Persist(template);
        }

        /// <summary>
        /// Deletes the specified template.
        /// </summary>
        /// <param name="template">The template to delete.</param>
        public void Delete(ITemplate template)
        {
            this.repository.Remove(template);
        }

        /// <summary>
        /// Imports a template from the specified path.
        /// </summary>
        /// <param name="filename">Filename of the template.</param>
        /// <returns>The imported template.</returns>
        public ITemplate Import(string filename)
        {
            var template = this.templateFactory.Create(this.repository.Retrieve(filename), this.userAuthorization);

            if (template.MeasurementSystem != this.measurementSystem)
            {
                throw new WrongMeasurementSystemException();
            }

            if (template.BusinessArea != this.currentProduct.BusinessArea)
            {
                throw new WrongBusinessAreaException();
            }

            if (!this.IsTemplateNameValid(template.Name))
            {
                template.Name = this.GenerateDuplicatedTemplateName(template.Name);
            }

            template.Save(this.userAuthorization.UserId);

            this.repository.Persist(template);

            return template;
        }

        /// <summary>
        /// Exports the specified template to the specified path.
        /// </summary>
        /// <param name="template">Template to export.</param>
        /// <param name="path">Filename to export to.</param>
        public void Export(ITemplate template, string path)
        {
            this.repository.Persist(template, path);
        }

        /// <summary>
        /// Creates a template item based on the specified <see cref="IParameter"/>.
        /// </summary>
        /// <param name="source">The <see cref="IParameter"/> to create a template item for.</param>
        /// <returns>A template item based on the specified <see cref="IParameter"/>.</returns>
        public ITemplateItem CreateTemplateItem(IParameter source)
        {
            var factory = this.templateValueFactory.CreateTemplateValue(source) as TemplateValue;
            return new TemplateItem(source.Code, factory);
        }
    }
}

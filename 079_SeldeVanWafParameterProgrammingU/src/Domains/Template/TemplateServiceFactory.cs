namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template
{
    using System;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Authorization;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Factories;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Value.Factories;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Repositories.Factories;
    using User;

    /// <summary>
    /// A factory to create <see cref="ITemplateService"/> instances.
    /// </summary>
    internal class TemplateServiceFactory : ITemplateServiceFactory
    {
        /// <summary>
        /// The factory to create the template repository.
        /// </summary>
        private readonly ITemplateRepositoryFactory repositoryFactory;

        /// <summary>
        /// The factory to create templates with.
        /// </summary>
        private readonly ITemplateFactory templateFactory;

        /// <summary>
        /// The factory to create template values with.
        /// </summary>
        private readonly ITemplateValueFactory valueFactory;

        /// <summary>
        /// The unit system the <see cref="ITemplate" /> is in.
        /// </summary>
        private readonly Repositories.MeasurementSystem measurementSystem;

        /// <summary>
        /// Initializes a new instance of the <see cref="TemplateServiceFactory" /> class.
        /// </summary>
        /// <param name="repositoryFactory">The factory to create the template repository.</param>
        /// <param name="templateFactory">The factory to create templates with.</param>
        /// <param name="valueFactory">The factory to create template values with.</param>
        /// <param name="unitSystem">The unit system.</param>
        public TemplateServiceFactory(ITemplateRepositoryFactory repositoryFactory, ITemplateFactory templateFactory, ITemplateValueFactory valueFactory, UnitSystem unitSystem)
        {
            if (repositoryFactory == null)
            {
                throw new ArgumentNullException("repositoryFactory");
            }

            if (templateFactory == null)
            {
                throw new ArgumentNullException("templateFactory");
            }

            if (valueFactory == null)
            {
                throw new ArgumentNullException("valueFactory");
            }

            this.repositoryFactory = repositoryFactory;
            this.templateFactory = templateFactory;
            this.valueFactory = valueFactory;
            this.measurementSystem = (unitSystem == UnitSystem.US) ? Repositories.MeasurementSystem.US : Repositories.MeasurementSystem.Metric;
        }

        /// <summary>
        /// Creates new instances of the <see cref="ITemplateService"/> interface.
        /// </summary>
        /// <param name="userAuthorization">The user authorization class.</param>
        /// <param name="currentProduct">The parameter product.</param>
        /// <returns>A newly created instance of the <see cref="ITemplateService"/> interface.</returns>
        public ITemplateService Create(IUserAuthorization userAuthorization, IProduct currentProduct)
        {
            return new TemplateService(this.repositoryFactory.Create(), this.templateFactory, this.valueFactory, userAuthorization, this.measurementSystem, currentProduct);
        }
    }
}

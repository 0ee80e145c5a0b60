namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Repositories.Factories
{
    using System;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Factories;
    using SeldeVan.Waf.ParameterProgramming.Ui.Properties;

    /// <summary>
    /// A factory to create <see cref="ITemplateRepository"/> instances.
    /// </summary>
    internal class TemplateRepositoryFactory : ITemplateRepositoryFactory
    {
        /// <summary>
        /// The factory to create templates.
        /// </summary>
        private readonly ITemplateFactory templateFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="TemplateRepositoryFactory"/> class.
        /// </summary>
        /// <param name="templateFactory">The factory to create templates.</param>
        public TemplateRepositoryFactory(ITemplateFactory templateFactory)
        {
            if (templateFactory == null)
            {
                throw new ArgumentNullException("templateFactory");
            }

            this.templateFactory = templateFactory;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="ITemplateRepository"/> interface.
        /// </summary>
        /// <returns>The newly instantiated and initialized instance of the <see cref="ITemplateRepository"/> interface.</returns>
        public ITemplateRepository Create()
        {
            var folder = Environment.ExpandEnvironmentVariables(Settings.Default.TemplateStorageFolder);
            var extension = Settings.Default.TemplateStorageExtension;

            return new TemplateRepository(folder, extension, this.templateFactory);
        }
    }
}

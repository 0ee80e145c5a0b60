namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Repositories
{
    using System;
    using System.Xml.Serialization;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Factories;

    /// <summary>
    /// A template wrapper.
    /// </summary>
    [Serializable]
    public sealed class TemplateWrapper : ITemplateWrapper
    {
        /// <summary>
        /// Current version of the wrapper.
        /// </summary>
        private const int CurrentVersion = 1;

        /// <summary>
        /// Gets or sets the hash of the internal data.
        /// </summary>
        public string Hash { get; set; }

        /// <summary>
        /// Gets or sets wrapper version.
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// The template in this wrapper.
        /// </summary>
        IPersistedTemplate ITemplateWrapper.Template
        {
            get
            {
                return this.Template;
            }
        }

        /// <summary>
        /// Gets or sets the template in this wrapper.
        /// </summary>
        public PersistedTemplate Template { get; set; }

        /// <summary>
        /// Default constructor as required by the XML serializer.
        /// </summary>
        public TemplateWrapper()
        {
            this.Hash = string.Empty;
            this.Version = CurrentVersion;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TemplateWrapper"/> class wrapping the specified template.
        /// </summary>
        /// <param name="template">The template to wrap.</param>
        /// <param name="templateFactory">The template factory to use for creating the wrapper.</param>
        internal TemplateWrapper(ITemplate template, ITemplateFactory templateFactory)
            : this()
        {
            if (template == null)
            {
                throw new ArgumentNullException("template");
            }

            this.Template = templateFactory.Create(template) as PersistedTemplate;
        }
    }
}

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Repositories.Exceptions;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Factories;

    /// <summary>
    /// A template repository.
    /// </summary>
    internal class TemplateRepository : ITemplateRepository
    {
        /// <summary>
        /// The folder in which the template files are saved.
        /// </summary>
        private readonly string folder;

        /// <summary>
        /// The extension of template files.
        /// </summary>
        private readonly string extension;
        
        /// <summary>
        /// The factory to create templates with.
        /// </summary>
        private readonly ITemplateFactory templateFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="TemplateRepository"/> class.
        /// </summary>
        /// <param name="folder">The folder in which the template files are stored.</param>
        /// <param name="extension">The extension of template files.</param>
        /// <param name="templateFactory">The factory to create templates with.</param>
        public TemplateRepository(string folder, string extension, ITemplateFactory templateFactory)
        {
            if (string.IsNullOrWhiteSpace(folder))
            {
                throw new ArgumentException("Parameter cannot be null or empty.", "folder");
            }

            if (string.IsNullOrWhiteSpace(extension))
            {
                throw new ArgumentException("Parameter cannot be null or empty.", "extension");
            }

            if (templateFactory == null)
            {
                throw new ArgumentNullException("templateFactory");
            }

            this.folder = folder;
            this.extension = extension;
            this.templateFactory = templateFactory;
        }

        /// <summary>
        /// Persists the given template to the specified path.
        /// </summary>
        /// <param name="template">The template to save.</param>
        /// <param name="path">The optional filepath to save the template to.</param>
        public void Persist(ITemplate template, string path = null)
        {
            var wrapper = templateFactory.CreateTemplateWrapper(template);
            var xml = Serialize(wrapper);

            var data = xml.Root.Element("Template");
            xml.Root.Element("Hash").Value = CalculateHash(data.ToString());

            var encodedXml = Encode(xml.ToString());

            if (string.IsNullOrWhiteSpace(path))
            {
                path = GetDefaultPath(template);
            }

            SaveContents(encodedXml, path);
        }

        /// <summary>
        /// Removes the specified template.
        /// </summary>
        /// <param name="template">The template to remove.</param>
        public void Remove(ITemplate template)
        {
            File.Delete(GetDefaultPath(template));
        }

        /// <summary>
        /// Removes the template with the specified name.
        /// </summary>
        /// <param name="templateName">The name of the template to remove.</param>
        public void Remove(string templateName)
        {
            var path = GetDefaultPath(templateName);
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Retrieves all templates.
        /// </summary>
        /// <returns>All persisted templates.</returns>
        public IEnumerable<IPersistedTemplate> RetrieveAll()
        {
            var templates = new List<IPersistedTemplate>();

            if (Directory.Exists(this.folder))
            {
                var files = Directory.EnumerateFiles(this.folder, string.Format("*.{0}", this.extension));
                foreach (var file in files)
                {
                    try
                    {
                        templates.Add(this.Retrieve(file));
                    }
                    catch (InvalidTemplateHashException)
                    {
                        Tracer.TraceWarning("Template file '{0}' will not be loaded, invalid hash", Path.GetFileName(file));
                    }
                    catch (InvalidTemplateFileException ex)
                    {
                        Tracer.TraceWarning("Could not load template file '{0}'", Path.GetFileName(file));
                        Tracer.TraceException(ex);
                    }
                }
            }

            return templates;
        }

        /// <summary>
        /// Attempts to retrieve a template by name.
        /// </summary>
        /// <param name="name">The name of the template.</param>
        /// <returns>The persisted template.</returns>
        public IPersistedTemplate RetrieveByName(string name)
        {
            var path = GetDefaultPath(name);

            return this.Retrieve(path);
        }

        /// <summary>
        /// Retrieves a template from the specified path.
        /// </summary>
        /// <param name="path">The path to retrieve the template from.</param>
        /// <returns>The persisted template.</returns>
        /// <exception cref="InvalidTemplateFileException">The file from the specified path doesn't contain valid 
        /// template xml.</exception>
        /// <exception cref="InvalidTemplateHashException">The data block of the file doesn't equal the given hash.</exception>
        public IPersistedTemplate Retrieve(string path)
        {
            try
            {
                var fileContents = File.ReadAllText(path, Encoding.UTF8);
                var xml = XDocument.Parse(Decode(fileContents));

                var data = xml.Root.Element("Template");
                if (xml.Root.Element("Hash").Value != CalculateHash(data.ToString()))
                {
                    throw new InvalidTemplateHashException();
                }

                var wrapper = this.Deserialize(xml);

                return wrapper.Template;
            }
            catch (InvalidTemplateHashException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Tracer.TraceWarning("Could not load template file '{0}'", path);
                throw new InvalidTemplateFileException(ex);
            }
        }

        /// <summary>
        /// Checks whether a template with the specified name already exists.
        /// </summary>
        /// <param name="name">The name of the template.</param>
        /// <returns>A value indicating whether a template with the specified name exists.</returns>
        public bool VerifyTemplateExists(string name)
        {
            return File.Exists(this.GetDefaultPath(name));
        }

        /// <summary>
        /// Gets the default path for the specified template.
        /// </summary>
        /// <param name="template">The template to get the path for.</param>
        /// <returns>The path the specified template will be saved to.</returns>
        private string GetDefaultPath(ITemplate template)
        {
            return this.GetDefaultPath(template.Name);
        }

        /// <summary>
        /// Gets the default path for the given template name.
        /// </summary>
        /// <param name="name">The name of the template.</param>
        /// <returns>The path the specified template will be saved to.</returns>
        private string GetDefaultPath(string name)
        {
            return Path.Combine(this.folder, string.Format("{0}.{1}", name, this.extension));
        }

        /// <summary>
        /// Saves the given contents to the specified path.
        /// </summary>
        /// <param name="contents">The contents to save.</param>
        /// <param name="path">The path to save the contents to.</param>
        private void SaveContents(string contents, string path)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                throw new ArgumentException("Argument cannot be null or empty.", "path");
            }

            var directory = Path.GetDirectoryName(path);
            if (directory == null)
            {
                throw new ArgumentException("Argument is not a valid path.", "path");
            }

            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            File.WriteAllText(path, contents, Encoding.UTF8);
        }

        /// <summary>
        /// Serializes the given <see cref="ITemplateWrapper"/>.
        /// </summary>
        /// <param name="wrapper">The <see cref="ITemplateWrapper"/> to serialize.</param>
        /// <returns>A <see cref="XDocument"/> in which the serialized data is stored.</returns>
        private XDocument Serialize(ITemplateWrapper wrapper)
        {
            var serializer = new XmlSerializer(wrapper.GetType());
            using (var stream = new MemoryStream())
            {
                using (var writer = XmlWriter.Create(stream, this.GetXmlWriterSettings()))
                {
                    var ns = new XmlSerializerNamespaces();
                    ns.Add("inc", "http://www.w3.org/2001/XMLSchema-instance");

                    serializer.Serialize(writer, wrapper, ns);
                }

                stream.Position = 0;
                return XDocument.Load(stream);
            }
        }

        /// <summary>
        /// Deserializes the given <see cref="XDocument"/>.
        /// </summary>
        /// <param name="xml">The <see cref="XDocument"/> to deserialize.</param>
        /// <returns>An <see cref="ITemplateWrapper"/> instance.</returns>
        private ITemplateWrapper Deserialize(XDocument xml)
        {
            var deserializer = new XmlSerializer(typeof(TemplateWrapper));
            var wrapper = deserializer.Deserialize(xml.CreateReader()) as TemplateWrapper;
            if (wrapper == null)
            {
                throw new ArgumentException(string.Format("Could not deserialize argument to an instance of {0}", typeof(TemplateWrapper).Name), "xml");
            }

            return wrapper;
        }

        /// <summary>
        /// Gets the settings used to write the XML file.
        /// </summary>
        /// <returns>Xml writer settings.</returns>
        private XmlWriterSettings GetXmlWriterSettings()
        {
            return new XmlWriterSettings { Encoding = new UTF8Encoding(), Indent = true, OmitXmlDeclaration = false };
        }

        /// <summary>
        /// Calculates the SHA256 hash of the specified input string.
        /// </summary>
        /// <param name="input">The input to calculate the hash from.</param>
        /// <returns>The SHA256 hash of the specified input.</returns>
        private string CalculateHash(string input)
        {
            using (var sha256 = SHA256.Create())
            {
                var hash = sha256.ComputeHash(Encoding.UTF8.GetBytes(input));
                StringBuilder sb = new StringBuilder();
                hash.ToList().ForEach(b => sb.Append(b.ToString("X2")));
                return sb.ToString();
            }
        }

        /// <summary>
        /// Encodes the specified input string with Base64 encoding.
        /// </summary>
        /// <param name="data">The data to encode.</param>
        /// <returns>Encoded input string.</returns>
        private string Encode(string data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            var stringBytes = Encoding.UTF8.GetBytes(data);
            return Convert.ToBase64String(stringBytes);
        }

        /// <summary>
        /// Decodes the specified Base64 encoded string.
        /// </summary>
        /// <param name="data">The data to decode.</param>
        /// <returns>Decoded data.</returns>
        private string Decode(string data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            var dataBytes = Convert.FromBase64String(data);
            return Encoding.UTF8.GetString(dataBytes);
        }
    }
}

/*
 * Builds and prints a brand-specific emission label from product data. ChassisId,
 * EmissionLevelCode, ProductBrand and EngineLabelParameter are fetched lazily through the product
 * adapter and share one cached Product. Deserialize or Load can fill them first from a per-chassis
 * XML file that Save wrote, and then no fetch happens. Print turns the parameters into an embedded
 * XAML template, fills in the logo, chassis and parameter placeholders, parses the result into a
 * UserControl, lays it out to the printable area and prints it. Only after a successful print is
 * the saved file deleted and the print logged in product history.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.PrintEngineLabel.Ui.Common.Configuration;
using SeldeVan.Waf.PrintEngineLabel.Ui.Domains.Product;
using SeldeVan.Waf.PrintEngineLabel.Ui.Domains.ProductHistory;

namespace SeldeVan.Waf.PrintEngineLabel.Ui.Entities.Labels
{
    /// <summary>
    /// Implements the <see cref="ITea2PlusLabel"/> interface.
    /// </summary>
    [Serializable]
    public class Tea2PlusLabel : ITea2PlusLabel
    {
        /// <summary>
        /// Pack URI prefix of the logo images built into this assembly; CreateControl appends the
        /// file name chosen by its brand switch.
        /// </summary>
        private const string LogoBaseUri = "/SeldeVan.Waf.PrintEngineLabel.Ui;component/Templates/Resources/";
        #region Fields

        /// <summary>
        /// Reference to the product adapter
        /// </summary>
        protected readonly IProductAdapter _productAdapter;

        /// <summary>
        /// Reference to the session log adapter
        /// </summary>
        protected readonly IProductHistoryAdapter _sessionLogAdapter;

        /// <summary>
        /// Loaded at most once and shared by the ChassisId, EmissionLevelCode and ProductBrand
        /// getters, so reading all three costs a single GetProduct call.
        /// </summary>
        private Product product;
        private string chassisId;
        private string emissionLevelCode;

        /// <summary>
        /// Defaults to the moment of construction and is replaced only by Deserialize, so a label
        /// reloaded from file keeps its stored date.
        /// </summary>
        private DateTime createDate = DateTime.Now;

        System.Windows.Controls.PrintDialog printDialog;
        private ProductBrand productBrand;

        private EngineLabelParameter engineLabelParameter;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the control that behaves as the label.
        /// </summary>
        protected UserControl Control { get; set; }

        #endregion

        #region Implementation of ILabel

        /// <summary>
        /// Gets or sets if the label should be printed.
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// Gets the ChassisId. 
        /// </summary>
        public string ChassisId
        {
            get
            {
                // Null means that neither Deserialize nor an earlier read supplied a value; from
                // then on the value fetched from the product is cached.
                if (chassisId == null)
                {
                    if (product == null)
                    {
                        product = _productAdapter.GetProduct();
                    }
                    chassisId = product.ChassisId;
                }
                return chassisId;
            }
            private set
            {
                chassisId = value;
            }
        }

        public string EmissionLevelCode
        {
            get
            {
                // If the saved file had no EmissionLevelCode attribute, this is still null after
                // Deserialize and is taken from the current product on first read.
                if (emissionLevelCode == null)
                {
                    if (product == null)
                    {
                        product = _productAdapter.GetProduct();
                    }
                    emissionLevelCode = product.EmissionLevelCode;
                }
                return emissionLevelCode;
            }
            private set
            {
                emissionLevelCode = value;
            }
        }

        /// <summary>
        /// Gets construction date.
        /// </summary>
        public DateTime CreateDate
        {
            get
            {
                return createDate;
            }
            private set
            {
                createDate = value;
            }
        }

        /// <summary>
        /// Gets the PrintDialog.
        /// </summary>
        public System.Windows.Controls.PrintDialog PrintDialog
        {
            get
            {
                if (printDialog == null)
                {
                    printDialog = new System.Windows.Controls.PrintDialog();
                }
                return printDialog;
            }
            set
            {
                printDialog = value;
            }
        }

        #endregion

        #region Implementation of ITea2PlusLabel

        public ProductBrand ProductBrand
        {
            get
            {
                // ProductBrand.Unknown also serves as the not-yet-loaded marker, so a brand
                // deserialized as Unknown is replaced by the current product's brand on first
                // read.
                if (productBrand == ProductBrand.Unknown)
                {
                    if (product == null)
                    {
                        product = _productAdapter.GetProduct();
                    }
                    productBrand = product.Brand;
                }
                return productBrand;
            }
            private set
            {
                productBrand = value;
            }
        }

        public EngineLabelParameter EngineLabelParameter
        {
            get
            {
                // Fetched separately from Product through GetEngineLabelParameter and then cached.
                // Deserialize fills it, so a reloaded label does not call the adapter for it.
                if (engineLabelParameter == null)
                {
                    engineLabelParameter = _productAdapter.GetEngineLabelParameter();
                }
                return engineLabelParameter;
            }
            private set
            {
                engineLabelParameter = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Tea2PlusLabel"/> class.
        /// </summary>
        protected Tea2PlusLabel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Tea2PlusLabel"/> class.
        /// </summary>
        /// <param name="productAdapter">The <see cref="IProductAdapter"></see> used to consult product information.</param>
        /// <param name="sessionLogAdapter">The <see cref="IProductHistoryAdapter"/> used to consult session log.</param>
        public Tea2PlusLabel(IProductAdapter productAdapter, IProductHistoryAdapter sessionLogAdapter)
        {
            _productAdapter = productAdapter;
            _sessionLogAdapter = sessionLogAdapter;
        }

        #endregion
        
        #region Implementation of IPersistable

        /// <summary>
        /// Serializes the engine label.
        /// </summary>
        /// <returns>An <see cref="XDocument"/> representing the current object.</returns>
        public XDocument Serialize()
        {
            XDocument document;

            using (var sw = new StringWriter())
            {
                // XmlSerializer names the root element after the type, EngineLabelParameter, which
                // is the element name Deserialize looks up.
                var serializer = new XmlSerializer(typeof(EngineLabelParameter));

                // We want to remove the ns declarations
                var ns = new XmlSerializerNamespaces();
                ns.Add(string.Empty, string.Empty);

                serializer.Serialize(sw, EngineLabelParameter, ns);

                // The serialized text is parsed again into an XElement so it can be nested as a
                // child of the EngineLabel root.
                var tea2Plus = XElement.Parse(sw.ToString());

                // Reading these properties can trigger the lazy adapter calls above. XAttribute
                // writes the DateTime in XmlConvert's round-trip form, which DateTime.Parse in
                // Deserialize reads back.
                var root = new XElement("EngineLabel",
                                        new XAttribute("ChassisId", ChassisId),
                                        new XAttribute("Brand", ProductBrand),
                                        new XAttribute("CreateDate", CreateDate),
                                        new XAttribute("EmissionLevelCode", EmissionLevelCode),
                                        tea2Plus);
                document = new XDocument(root);
            }

            return document;
        }

        /// <summary>
        /// Deserializes the information to the current object.
        /// </summary>
        /// <param name="filename">Xml containing the information into an <see cref="XDocument"/>.</param>
        public void Deserialize(string filename)
        {
            // With DtdProcessing.Prohibit, a file that contains a DOCTYPE makes reading throw
            // instead of processing it.
            using (var reader = new XmlTextReader(filename) { DtdProcessing = DtdProcessing.Prohibit })
            {
                Deserialize(reader);
            }
        }

        /// <summary>
        /// Deserializes the information to the current object.
        /// </summary>
        /// <param name="reader">Xml containing the information into an <see cref="XDocument"/>.</param>
        public void Deserialize(XmlReader reader)
        {
            var document = XDocument.Load(reader);

            if (document.Root != null)
            {
                // ChassisId, Brand and CreateDate are required: a missing attribute throws a
                // NullReferenceException, and a brand name that is not an enum member makes
                // Enum.Parse throw.
                ChassisId = document.Root.Attribute("ChassisId").Value;
                ProductBrand = (ProductBrand)Enum.Parse(typeof(ProductBrand), document.Root.Attribute("Brand").Value);
                CreateDate = DateTime.Parse(document.Root.Attribute("CreateDate").Value);

                var emissionCode = document.Root.Attribute("EmissionLevelCode");

                if (emissionCode != null)
                {
                    EmissionLevelCode = emissionCode.Value;
                }

                // The nested element is read through its own XmlReader so that XmlSerializer sees
                // it as a standalone document. A missing EngineLabelParameter element throws.
                using (var tea2Plus = document.Root.Element("EngineLabelParameter").CreateReader())
                {
                    var serializer = new XmlSerializer(typeof(EngineLabelParameter));
                    EngineLabelParameter = (EngineLabelParameter)serializer.Deserialize(tea2Plus);
                }
            }
        }

        /// <summary>
        /// Saves the engine label to file.
        /// </summary>
        /// <returns>Full qualified path of file saved.</returns>
        public string Save()
        {
            var document = Serialize();
            var location = GetSaveLocation();
            // The file is named after the chassis in the save folder, and XDocument.Save
            // overwrites any earlier file for that chassis.
            document.Save(location);

            return location;
        }

        /// <summary>
        /// Loads the engine label content from file.
        /// </summary>
        /// <param name="chassis">Chassis to identify the file.</param>
        public void Load(string chassis)
        {
            // The chassis only locates the file; the ChassisId property is set from the attribute
            // inside the file.
            var location = GetSaveLocation(chassis);
            Deserialize(location);
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Print the label.
        /// </summary>
        public void Print()
        {
            Baf.Utility.Tracing.Tracer.TraceBusinessTask("Printing Engine Label");

            try
            {
                // Must run first, because Control is null until CreateControl assigns it.
                CreateControl();

                // The control is sized to the printable area reported by the dialog, in WPF
                // device-independent units.
                var pageSize = new Size(PrintDialog.PrintableAreaWidth, PrintDialog.PrintableAreaHeight);

                Control.Width = pageSize.Width;
                Control.Height = pageSize.Height;

                Control.Measure(pageSize); // Call the measure method, just so we don't get a warning about measure not having been called
                // Arrange and UpdateLayout complete the layout of a control that is never shown in
                // a window, so PrintVisual renders it at the given size.
                Control.Arrange(new Rect(pageSize));
                Control.UpdateLayout();

                PrintDialog.PrintVisual(Control, "EngineLabel");
            }
            catch (Exception)
            {
                Baf.Utility.Tracing.Tracer.TraceBusinessTask("Engine label printed - NOK");
                throw;
            }

            // Reached only when PrintVisual did not throw. An exception from removing the file or
            // logging propagates without the NOK trace.
            RemoveEngineLabelFile(ChassisId);

            LogEngineLabelPrinted();
            Baf.Utility.Tracing.Tracer.TraceBusinessTask("Engine label printed - OK");
        }

        #endregion

        private void CreateControl()
        {
            // So the engine label will be the same if EU or UN cert does not exist.
            if(string.IsNullOrEmpty(EngineLabelParameter.EuCertAuthority))
            {
                // This changes the cached parameter object, so a later Serialize or Save also
                // writes the copied authority.
                EngineLabelParameter.EuCertAuthority = EngineLabelParameter.UnCertAuthority;
            }
            
            var parameters = EngineLabelParameter;

            // The parameter Id selects the template: an Id of X loads X.xaml from the embedded
            // Templates resources.
            var templateName = parameters.Id + ".xaml";

            var template = "";

            //check for exact template match
            try
            {
                template = GetTemplateResource(templateName);
            }
            catch
            {
                // Any failure to load the exact template, not only a missing resource, leads here.
                // The fallback is chosen by the Euro VI test, and an error while loading the
                // fallback is not caught.
                if (IsValidEuroVIEngineOREuroVIDegradedEngine())
                {
                    template = GetTemplateResource("DefaultEuro6Template.xaml");
                }
                else
                {
                    template = GetTemplateResource("default.xaml");//default layout
                }
            }



            //add brand logo
            string logo;
            // Brands without a case get the Torronix logo after a warning. Jalberex uses a
            // separate logo for engines that pass the Euro VI test.
            switch (ProductBrand)
            {
                case ProductBrand.Torronix:
                    logo = "torronix.PNG";
                    break;
                case ProductBrand.Ellazo:
                    logo = "ellazo.PNG";
                    break;
                case ProductBrand.Jalberex:
                    if (IsValidEuroVIEngineOREuroVIDegradedEngine())
                    {
                        logo = "JalberexTrucksEuro6.png";
                    }
                    else
                    {
                        logo = "jalberex.PNG";
                    }
                    break;
                default:
                    Tracer.TraceWarning("Logo not found for brand {0}. Using Torronix instead.", ProductBrand);
                    logo = "torronix.PNG";
                    break;
            }

            // Logo and chassis placeholders are replaced before InjectParameters, which removes
            // every '@' it splits on.
            template = template.Replace("@LogoUri@", LogoBaseUri + logo);
            template = template.Replace("@ChassisId@", EscapeXamlText(ChassisId));


            //add parameters
            template = InjectParameters(template, parameters);            
            
            // The parsed root must be a UserControl, otherwise the cast throws
            // InvalidCastException.
            Control = (UserControl)XamlReader.Parse(template);
        }

        /// <summary>
        /// Strips whitespace, en dashes and hyphens from the engine name and compares the result
        /// with a fixed name. Returns true for EURO6, or for EURO3 or EURO5 together with that
        /// name, because &amp;&amp; binds tighter than ||. A null EngineName or EmissionLevelCode
        /// makes it throw.
        /// </summary>
        private bool IsValidEuroVIEngineOREuroVIDegradedEngine()
        {
            string engineName = EngineLabelParameter.EngineName;
            engineName = Regex.Replace(engineName, @"\s+|[–]|[-]", "");
            bool isSpecialEngineName = engineName.Equals("DTI11440EC01");

            return EmissionLevelCode.Equals("EURO6") || (EmissionLevelCode.Equals("EURO3") || EmissionLevelCode.Equals("EURO5")) && isSpecialEngineName;
        }

        private void LogEngineLabelPrinted()
        {
            _sessionLogAdapter.LogEngineLabelPrinted();
        }

        private string GetSaveLocation()
        {
            return GetSaveLocation(ChassisId);
        }

        private string GetSaveLocation(string chassis)
        {
            if (chassis == null || string.IsNullOrEmpty(chassis.Trim()))
            {
                throw new ArgumentException("Cannot be empty", "chassis");
            }

            var fileName = String.Format("{0}.xml", chassis);
            var dir = LocationHelper.GetSaveFolder();

            // For example, chassis "A123" maps to A123.xml inside the folder returned by
            // LocationHelper.GetSaveFolder.
            return Path.Combine(dir, fileName);
        }

        private void RemoveEngineLabelFile(string chassis)
        {
            if (chassis == null || string.IsNullOrEmpty(chassis.Trim()))
            {
                throw new ArgumentException("Cannot be empty", "chassis");
            }

            var location = GetSaveLocation(chassis);

            // A missing file is not an error, so a label that was printed without ever being saved
            // passes through.
            if (File.Exists(location))
            {
                File.Delete(location);
            }
        }

        private string InjectParameters(string xaml, EngineLabelParameter p)
        {
            var sb = new StringBuilder();

            foreach (var s in xaml.Split('@'))
            {
                var property = p.GetType().GetProperty(s);
                sb.Append(property == null ? s : EscapeXamlText(Convert.ToString(property.GetValue(p, null))));
            }

            return sb.ToString();
        }

        private static string EscapeXamlText(string value)
        {
            // SecurityElement.Escape turns <, >, &, " and ' into XML entities, so an inserted
            // value cannot break the surrounding XAML markup.
            return value == null ? null : System.Security.SecurityElement.Escape(value);
        }

        private string GetTemplateResource(string name)
        {
            var assembly = Assembly.GetExecutingAssembly();
            // Manifest resource names begin with the assembly's simple name, which is taken from
            // FullName up to the first comma with spaces turned into dots. This gives, for
            // example, SeldeVan.Waf.PrintEngineLabel.Ui.Templates.default.xaml.
            var assemblyName = assembly.FullName.Substring(0, assembly.FullName.IndexOf(",")).Replace(' ', '.');
            var resourceName = string.Format("{0}.Templates.{1}", assemblyName, name);
            var resource = assembly.GetManifestResourceStream(resourceName);

            if (resource == null)
            {
                // Throwing instead of returning null is what lets the catch in CreateControl
                // switch to a fallback template.
                throw new InvalidOperationException(string.Format("Resource '{0}' not found.", name));
            }

            using (var streamReader = new StreamReader(resource))
            {
                return streamReader.ReadToEnd();
            }
        }
    }
}

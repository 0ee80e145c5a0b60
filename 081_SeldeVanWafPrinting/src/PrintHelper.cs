/*
 * Prints WPF elements, flow documents and Windows Forms controls through a PrintService, first
 * filling header and footer placeholders with the current date and time, the signed-in user and
 * dealer, the selected product and the current work order number. The constructor connects one
 * service factory to user, product and product history managers, optionally through policy
 * injection. Every Print call refreshes all placeholders, and any lookup that fails leaves its
 * placeholders as a dash. The default header and footer are XAML user controls read from a
 * templates folder beside the entry assembly, and the header is chosen by the selected product's
 * company. A static flag, set by one template overload, suppresses the work order number for the
 * next print only.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Xml;
using SeldeVan.Baf.Utility.Printing;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Printing.Common;
using SeldeVan.Waf.Printing.Domains.ProductDomain;
using SeldeVan.Waf.Printing.Domains.ProductDomain.Entities;
using SeldeVan.Waf.Printing.Domains.ProductHistoryDomain;
using SeldeVan.Waf.Printing.Domains.UserDomain;
using SeldeVan.Waf.Printing.Domains.UserDomain.Entities;
using SeldeVan.Waf.Printing.Proxies;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;

namespace SeldeVan.Waf.Printing
{
	public class PrintHelper
	{
		/// <summary>
		/// Text written into any placeholder whose value could not be fetched, so a failed lookup
		/// prints a dash rather than an empty field or the raw token.
		/// </summary>
		private const string InformationNotFound = "-";
		/// <summary>
		/// Static, so all instances share it: the three-argument RenderFlowDocumentTemplate sets
		/// it, the next SetPlaceholderValues on any instance reads it, and that call then resets it
		/// to true.
		/// </summary>
		private static bool printCurrentWorkOrderNo =true;

		private IUserManager userManager;
		private IProductManager productManager;
		private IProductHistoryManager productHistoryManager;

		/// <summary>
		/// Holds the placeholder values and the margin that later Print calls use; it is protected
		/// so derived classes can reach it.
		/// </summary>
		protected PrintService PrintService = new PrintService();

		/// <summary>
		/// Builds the manager chain once per instance; the managers call services only when a print
		/// or a default header asks for data.
		/// </summary>
		public PrintHelper()
		{
			InitializeEnvironment();
		}

		public void Print(UIElement content)
		{
			if (content == null)
			{
				throw new ArgumentNullException("content");
			}

			// Arguments are evaluated before the call, so the default header is loaded, and the
			// selected product fetched for it, before the other overload sets the placeholders.
			Print(content, GetDefaultHeader(), GetDefaultFooter());
		}

		public void Print(UIElement content, UserControl header, UserControl footer)
		{
			if (content == null)
			{
				throw new ArgumentNullException("content");
			}

			// Placeholders are refreshed right before each print, so date, user, product and work
			// order reflect the moment of printing.
			SetPlaceholderValues();
			PrintService.Print(content, header, footer);
		}

		public void Print(IDocumentPaginatorSource content)
		{
			if (content == null)
			{
				throw new ArgumentNullException("content");
			}

			Print(content, GetDefaultHeader(), GetDefaultFooter());
		}

		public void Print(IDocumentPaginatorSource content, UserControl header, UserControl footer)
		{
			if (content == null)
			{
				throw new ArgumentNullException("content");
			}

			SetPlaceholderValues();
			PrintService.Print(content, header, footer);
		}

		public void Print(System.Windows.Forms.Control content)
		{
			if (content == null)
			{
				throw new ArgumentNullException("content");
			}

			// A Windows Forms control gets the default header and footer unless the caller passes
			// false.
			Print(content, true);
		}

		public void Print(System.Windows.Forms.Control content, bool showHeaderFooter)
		{
			if (content == null)
			{
				throw new ArgumentNullException("content");
			}

			SetPlaceholderValues();
			// Here the default header and footer are loaded after the placeholders are set, the
			// reverse order of the WPF overloads that take no header.
			if (showHeaderFooter == true)
			{
				PrintService.Print(content, GetDefaultHeader(), GetDefaultFooter());
			}
			else
			{
				PrintService.Print(content);
			}
		}

		/// <summary>
		/// Sets the physical page margin for all content non-application dependent 
		/// content such as Header, Footer, Content and Placeholders, to be printed.
		/// </summary>
		public void SetMargin(Thickness margin)
		{
			PrintService.Margin = margin;
		}

		/// <summary>
		/// Adds a placeholder and its corresponding value to be replaced in the header and footer of all pages printed.
		/// </summary>
		/// <param name="placeholder">The placeholder to replace with some text</param>
		/// <param name="value">The value to replace in the header and pages of all pages.</param>
		public void SetPlaceholderValue(string placeholder, string value)
		{
			// Whitespace-only names are rejected as well: "  " trims to length zero and throws
			// ArgumentNullException, just as null or empty does.
			if (string.IsNullOrEmpty(placeholder) || placeholder.Trim().Length == 0)
			{
				throw new ArgumentNullException("placeholder");
			}

			PrintService.SetPlaceholderValue(placeholder, value);
		}

		/// <summary>
		/// Renders a FlowDocument template to XAML for printing
		/// </summary>
		/// <param name="templatePath">Path and filename of the template</param>
		/// <returns>A Flowdocument with the specified template.</returns>
		public static FlowDocument RenderFlowDocumentTemplate(string templatePath)
		{
			return RenderFlowDocumentTemplate(templatePath, null);
		}

		/// <summary>
		/// Renders a FlowDocument template to XAML for printing
		/// </summary>
		/// <param name="templatePath">Path and filename of the template</param>
		/// <param name="dataContextObject">The object to bind the flow document to</param>
		/// <returns>A Flowdocument with the specified template.</returns>
		public static FlowDocument RenderFlowDocumentTemplate(string templatePath, object dataContextObject)
		{
			// File.OpenRead throws for a missing path before any parsing starts; parse errors, by
			// contrast, are traced and yield null.
			using (var stream = File.OpenRead(templatePath))
			{
				return RenderFlowDocumentTemplate(stream, dataContextObject);
			}
		}

		/// <summary>
		/// Renders a FlowDocument template to XAML for printing
		/// </summary>
		/// <param name="templateStream">Template in Xaml format</param>
		/// <returns>A Flowdocument with the specified template.</returns>
		public static FlowDocument RenderFlowDocumentTemplate(Stream templateStream)
		{
			return RenderFlowDocumentTemplate(templateStream, null);
		}

		public static FlowDocument RenderFlowDocumentTemplate(Stream templateStream, object dataContextObject, bool printCurrentWorkOrder)
		{
			// Only this overload changes the shared flag; the flag applies to the next Print from
			// any PrintHelper, which then resets it.
			PrintHelper.printCurrentWorkOrderNo = printCurrentWorkOrder;
			return RenderFlowDocumentTemplate(templateStream, dataContextObject);

		}

		/// <summary>
		/// Renders a FlowDocument template to XAML for printing
		/// </summary>
		/// <param name="templateStream">Template in Xaml format</param>
		/// <param name="dataContextObject">The object to bind the flow document to</param>
		/// <returns>A Flowdocument with the specified template.</returns>
		public static FlowDocument RenderFlowDocumentTemplate(Stream templateStream, object dataContextObject)
		{
			FlowDocument document = null;

			try
			{
				// A template whose root is not a FlowDocument yields null through the as cast, and
				// any load exception is traced and also gives null, so callers must check the
				// result.
				document = XamlReader.Load(templateStream) as FlowDocument;
			}
			catch (Exception ex)
			{
				Tracer.TraceException(ex);
			}

			// Language and DataContext are set only when a data object is given, so a template
			// rendered without one keeps whatever language its XAML sets and has no data context.
			if (document != null && dataContextObject != null)
			{
				// The document language follows the current thread culture, so bound dates and
				// numbers format the way that culture does.
				document.Language = System.Windows.Markup.XmlLanguage.GetLanguage(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
				document.DataContext = dataContextObject;
			}

			return document;
		}

		private void InitializeEnvironment()
		{
			// Both branches build the same graph: one shared service factory, a user manager, a
			// product manager that reuses that user manager, and a product history manager. The
			// setting decides only whether each of them is wrapped by policy injection.
			if (global::SeldeVan.Waf.Printing.Properties.Settings.Default.UsePolicyInjection)
			{
				var serviceFactory = PolicyInjection.Create<ServiceFactory, IServiceFactory>();
				userManager = PolicyInjection.Create<UserManager, IUserManager>(serviceFactory);
				productManager = PolicyInjection.Create<ProductManager, IProductManager>(serviceFactory, userManager);
				productHistoryManager = PolicyInjection.Create<ProductHistoryManager, IProductHistoryManager>(serviceFactory);
			}
			else
			{
				var serviceFactory = new ServiceFactory();
				userManager = new UserManager(serviceFactory);
				productManager = new ProductManager(serviceFactory, userManager);
				productHistoryManager = new ProductHistoryManager(serviceFactory);
			}
		}

		/// <summary>
		/// Order matters for the flag: the work order step reads it before ResetPlaceholderConfig
		/// sets it back, so a suppressed work order applies to one print only.
		/// </summary>
		private void SetPlaceholderValues()
		{
			SetDateTimePlaceholderValues();
			SetUserPlaceholderValues();
			SetProductPlaceholderValues();
			SetProductHistoryPlaceholderValues();
			ResetPlaceholderConfig();
		}

		private void ResetPlaceholderConfig()
		{
			PrintHelper.printCurrentWorkOrderNo = true;
		}

		private void SetDateTimePlaceholderValues()
		{
			// Each format uses the current culture, e.g. "d" gives a short date and "g" a short
			// date plus a short time; DateTime.Now is read separately for each key.
			PrintService.SetPlaceholderValue("@Date@", DateTime.Now.ToString("d", CultureInfo.CurrentCulture));
			PrintService.SetPlaceholderValue("@LongDate@", DateTime.Now.ToString("D", CultureInfo.CurrentCulture));
			PrintService.SetPlaceholderValue("@Time@", DateTime.Now.ToString("t", CultureInfo.CurrentCulture));
			PrintService.SetPlaceholderValue("@DateTime@", DateTime.Now.ToString("g", CultureInfo.CurrentCulture));
		}

		private void SetUserPlaceholderValues()
		{
			// All four start as the dash, so a thrown exception or a null user leaves every user
			// placeholder at the dash rather than partly filled.
			var userId = InformationNotFound;
			var clientName = InformationNotFound;
			var partnerId = InformationNotFound;
			var partnerName = InformationNotFound;

			try
			{
				// GetCurrentUser catches its own failures and returns null, so the null check is
				// the usual failure path here.
				IUser user = userManager.GetCurrentUser();

				if (user != null)
				{
					userId = user.UserId;
					clientName = user.ClientName;
					partnerId = user.DealerId;
					partnerName = user.DealerName;
				}
			}
			catch (Exception ex)
			{
				Tracer.TraceException(ex);
			}

			PrintService.SetPlaceholderValue("@UserId@", userId);
			PrintService.SetPlaceholderValue("@UserName@", clientName);
			PrintService.SetPlaceholderValue("@PartnerId@", partnerId);
			PrintService.SetPlaceholderValue("@PartnerName@", partnerName);
		}

		private void SetProductPlaceholderValues()
		{
			// On failure, or when no product is selected, all six product placeholders print the
			// dash.
			var productId = InformationNotFound;
			var vin = InformationNotFound;
			var chassisId = InformationNotFound;
			var productModel = InformationNotFound;
			var serialNumber = InformationNotFound;
			var regNumber = InformationNotFound;

			try
			{
				IProduct product = productManager.GetSelectedProduct();

				if (product != null)
				{
					productId = product.ProductId;
					vin = product.Vin;
					// Unlike the other fields, a product without ChassisId gives an empty
					// ChassisId rather than the dash.
					chassisId = product.ChassisId != null ? product.ChassisId.ToUnpaddedString() : string.Empty;
					productModel = product.Model;
					// Joins the model and the unpadded chassis number with a space, e.g. model
					// "M1" and chassis number "1234" give "M1 1234"; with no ChassisId it is the
					// model alone.
					serialNumber = product.ChassisId == null ? productModel : string.Format("{0} {1}", productModel, product.ChassisId.ChassisNumberUnpadded);
					regNumber = product.RegNumber;
				}
			}
			catch (Exception ex)
			{
				Tracer.TraceException(ex);
			}

			PrintService.SetPlaceholderValue("@ProductId@", productId);
			PrintService.SetPlaceholderValue("@VIN@", vin);
			PrintService.SetPlaceholderValue("@ChassisId@", chassisId);
			PrintService.SetPlaceholderValue("@ProductModel@", productModel);
			PrintService.SetPlaceholderValue("@SerialNumber@", serialNumber);
			PrintService.SetPlaceholderValue("@RegNumber@", regNumber);
		}

		private void SetProductHistoryPlaceholderValues()
		{
			var workOrderNo = InformationNotFound;

			try
			{
				if (printCurrentWorkOrderNo)
				{
					// When the flag is false the service is not called and the dash is printed; a
					// null work order number from the service also becomes the dash.
					workOrderNo = productHistoryManager.GetWorkOrderNumber() ?? InformationNotFound;
				}
			}
			catch (Exception ex)
			{
				Tracer.TraceException(ex);
			}

			PrintService.SetPlaceholderValue("@RepairOrderNumber@", workOrderNo);
		}

		private UserControl GetDefaultHeader()
		{
			// The header is chosen on each print from the selected product, which repeats the user
			// and product service calls that SetPlaceholderValues makes.
			IProduct product = productManager.GetSelectedProduct();
			var company = (product != null) ? product.Company : null;
			string headerFilename = GetHeaderFilename(company);

			// The template is read as text and parsed with DTD processing prohibited, so a
			// template containing a DOCTYPE throws. Unlike RenderFlowDocumentTemplate, read and
			// parse errors here are not caught and reach the Print caller, and a root that is not
			// a UserControl gives null.
			return XamlReader.Load(new XmlTextReader(new StringReader(File.ReadAllText(Path.Combine(GetHeaderAndFooterTemplatesFolder(), headerFilename)))) { DtdProcessing = DtdProcessing.Prohibit }) as UserControl;
		}

		private UserControl GetDefaultFooter()
		{
			return XamlReader.Load(new XmlTextReader(new StringReader(File.ReadAllText(Path.Combine(GetHeaderAndFooterTemplatesFolder(), "DefaultFooter.xaml")))) { DtdProcessing = DtdProcessing.Prohibit }) as UserControl;
		}

		private string GetHeaderFilename(string company)
		{
			// Only an exact, case-sensitive match with one of the listed company codes picks the
			// construction equipment header; a null company or any other value falls back to the
			// default header.
			var constructionCompanies = new string[] { "VCE", "SDLG" };

			if (constructionCompanies.Contains(company))
			{
				return "ConstructionEquipmentHeader.xaml";
			}

			return "DefaultHeader.xaml";
		}

		private string GetHeaderAndFooterTemplatesFolder()
		{
			// The folder setting is resolved against the directory of the entry executable, not
			// the current working directory.
			string entryFolder = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
			string templatesSubfolder = Properties.Settings.Default.HeaderAndFooterTemplatesFolder;

			return Path.Combine(entryFolder, templatesSubfolder);
		}
	}
}

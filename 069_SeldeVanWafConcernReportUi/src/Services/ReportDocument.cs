/*
 * Builds a concern report as an XML document and writes it to a file or stream. Save with a path
 * creates the folder and file and hands the stream to Save with a stream, which calls
 * MakeReportDocument. That method emits a Message root holding one ServiceRequest with a fixed
 * sequence of field elements, then a ListOfAttachment that takes the Base64 description from the
 * injected IReportAttachments and, when its file exists, the error package. The ReportAttachments
 * implementation deletes the description folder as it reads it, so only the first document built
 * after the description is written carries it.
 */
using System.IO;
using System.Xml;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ConcernReport.Ui.Infrastructure;
using SeldeVan.Waf.ConcernReport.Ui.Models;

namespace SeldeVan.Waf.ConcernReport.Ui.Services
{
	internal sealed class ReportDocument : IReportDocument
	{
		#region Properties

		private IReportAttachments ReportAttachmentService { get; set; }

		#endregion Properties

		#region Constructors

		internal ReportDocument(IReportAttachments reportAttachmentsService)
		{
			ReportAttachmentService = reportAttachmentsService;
		}

		#endregion Constructors

		#region IReportDocument Members
		public void Save(ReportDocumentContent reportDocumentContent, string path)
		{
			Tracer.TraceVerboseEntered();

			try
			{
				// GetDirectoryName returns an empty string for a bare file name and null for a
				// root, and nothing is written then: a path of "report.xml" alone produces no file
				// and no error.
				string directory = System.IO.Path.GetDirectoryName(path);
				if (!string.IsNullOrEmpty(directory))
				{
					Directory.CreateDirectory(directory);
					// File.Create replaces any existing file at the path, and the using block
					// closes it even if building or saving the XML throws.
					using (FileStream stream = File.Create(path))
					{
						this.Save(reportDocumentContent, stream);
					}
				}
			}
			finally
			{
				Tracer.TraceVerboseLeaving();
			}
		}

		public void Save(ReportDocumentContent content, Stream stream)
		{
			Tracer.TraceVerboseEntered();

			try
			{
				XmlDocument document = this.MakeReportDocument(content);
				document.Save(stream);
			}
			finally
			{
				Tracer.TraceVerboseLeaving();
			}
		}
		#endregion //IReportDocument Members

		#region private methods

		private XmlDocument MakeReportDocument(ReportDocumentContent content)
		{
			Tracer.TraceVerboseEntered();

			try
			{
				XmlDocument document = new XmlDocument();

				document.AppendChild(document.CreateProcessingInstruction("xml", "version=\"1.0\" encoding=\"utf-8\""));
				document.AppendChild(document.CreateComment("Report from TechTool"));
				XmlElement xmessage = document.CreateElement("Message");
				xmessage.SetAttribute("xmlns", "http://argus.example/types/");
				document.AppendChild(xmessage);

				XmlElement xServiceRequest = document.CreateElement("ServiceRequest", string.Empty);
				xServiceRequest.SetAttribute("xmlns", string.Empty);
				// ServiceRequest becomes the parent of every field element and of
				// ListOfAttachment.
				XmlNode xrequest = xmessage.AppendChild(xServiceRequest);
				// Fields are written in this fixed order, and each is added whatever its value.
				ReportDocument.AddElement(document, xrequest, "Summary", content.Summary);
				ReportDocument.AddElement(document, xrequest, "Description", content.Description);
				ReportDocument.AddElement(document, xrequest, "SRNumber", content.SRNumber);
				ReportDocument.AddElement(document, xrequest, "Source", content.Source);
				ReportDocument.AddElement(document, xrequest, "SendingSystem", content.SendingSystem);
				ReportDocument.AddElement(document, xrequest, "CompanyCode", content.CompanyCode);
				ReportDocument.AddElement(document, xrequest, "ClientId", content.ClientId);
				ReportDocument.AddElement(document, xrequest, "Severity", content.Severity);
				ReportDocument.AddElement(document, xrequest, "ContactUserId", content.ContactUserId);
				ReportDocument.AddElement(document, xrequest, "Application", content.Application);
				// OperationID, ErrorCode and AdapterModel fall back to "-" when null, empty or
				// whitespace, so those three elements always have text; the other fields are
				// written as given.
				ReportDocument.AddElement(document, xrequest, "OperationID", !string.IsNullOrWhiteSpace(content.OperationID) ? content.OperationID : "-");
				ReportDocument.AddElement(document, xrequest, "ApplicationVersion", content.ApplicationVersion);
				ReportDocument.AddElement(document, xrequest, "ErrorCode", !string.IsNullOrWhiteSpace(content.ErrorCode) ? content.ErrorCode : "-");
				ReportDocument.AddElement(document, xrequest, "AdapterModel", !string.IsNullOrWhiteSpace(content.AdapterModel) ? content.AdapterModel : "-");

				// The list element is added before any attachment is known, so a report with
				// neither attachment still has an empty ListOfAttachment.
				XmlNode xlistOfAttachment = ReportDocument.CreateAttachmentNode(document, xrequest);

				// The description is appended before the error package, which fixes their order in
				// the list.
				this.AddConcernReportDescriptionElement(document, xlistOfAttachment);

				// The error package is attached only when it is present, has a path and that file
				// exists on disk; otherwise it is skipped without a trace.
				if (content.ErrorPackageData != null && !string.IsNullOrEmpty(content.ErrorPackageData.FilePath) && File.Exists(content.ErrorPackageData.FilePath))
				{
					ReportDocument.AddErrorPackageElement(document, xlistOfAttachment, content.ErrorPackageData);
				}

				return document;
			}
			finally
			{
				Tracer.TraceVerboseLeaving();
			}
		}

		/// <summary>
		/// Always appends the element, so a null or empty value leaves an element with no text
		/// rather than omitting it.
		/// </summary>
		private static void AddElement(XmlDocument document, XmlNode request, string name, string value)
		{
			XmlNode node = request.AppendChild(document.CreateElement(name));
			node.InnerText = value;
		}

		/// <summary>
		/// Returns the new element so the two attachment helpers can append to it.
		/// </summary>
		private static XmlNode CreateAttachmentNode(XmlDocument document, XmlNode request)
		{
			XmlElement xlistOfAttachment = document.CreateElement("ListOfAttachment");
			request.AppendChild(xlistOfAttachment);
			return xlistOfAttachment;
		}

		/// <summary>
		/// Adds one Attachment with file name, extension, comment and Base64 content, or nothing
		/// when GetConcernReportDescriptionAttachment returns null or empty, as ReportAttachments
		/// does when the file is missing or reading fails.
		/// </summary>
		private void AddConcernReportDescriptionElement(XmlDocument document, XmlNode xListOfAttachment)
		{
			string encodedDescription = ReportAttachmentService.GetConcernReportDescriptionAttachment();
			if (string.IsNullOrEmpty(encodedDescription))
			{
				return;
			}

			XmlElement xattachment = document.CreateElement("Attachment");
			XmlElement xattachmentFileName = document.CreateElement("AttachmentFileName");
			XmlElement xattachmentFileNameExtension = document.CreateElement("AttachmentFileNameExtension");
			XmlElement xattachmentComments = document.CreateElement("AttachmentComments");
			XmlElement xattachmentContent = document.CreateElement("AttachmentContent");
			xattachmentFileName.InnerText = "Description.txt";
			// The extension is written as "txt" with no leading dot.
			xattachmentFileNameExtension.InnerText = "txt";
			xattachmentComments.InnerText = "Concern Report Description";
			xattachmentContent.InnerText = encodedDescription;
			xattachment.AppendChild(xattachmentFileName);
			xattachment.AppendChild(xattachmentFileNameExtension);
			xattachment.AppendChild(xattachmentComments);
			xattachment.AppendChild(xattachmentContent);
			xListOfAttachment.AppendChild(xattachment);
		}

		private static void AddErrorPackageElement(XmlDocument document, XmlNode xListOfAttachment, ErrorPackage errorPackage)
		{
			XmlElement xattachment = document.CreateElement("Attachment");
			XmlElement xattachmentFileName = document.CreateElement("AttachmentFileName");
			XmlElement xattachmentFileNameExtension = document.CreateElement("AttachmentFileNameExtension");
			XmlElement xattachmentComments = document.CreateElement("AttachmentComments");
			XmlElement xattachmentContent = document.CreateElement("AttachmentContent");

			// FileInfo gives the name with extension and the extension with its dot: for
			// "C:\p\err.zip", Name is "err.zip" and Extension is ".zip".
			FileInfo errorPackageFileInfo = new FileInfo(errorPackage.FilePath);
			xattachmentFileName.InnerText = errorPackageFileInfo.Name;
			xattachmentFileNameExtension.InnerText = errorPackageFileInfo.Extension;
			xattachmentComments.InnerText = "Error package extracted from TT session";
			// The package content goes into the same AttachmentContent element that holds the
			// Base64 description in the other attachment.
			xattachmentContent.InnerText = errorPackage.ConvertToBase64();
			xattachment.AppendChild(xattachmentFileName);
			xattachment.AppendChild(xattachmentFileNameExtension);
			xattachment.AppendChild(xattachmentComments);
			xattachment.AppendChild(xattachmentContent);
			xListOfAttachment.AppendChild(xattachment);
		}
		#endregion private methods
	}
}

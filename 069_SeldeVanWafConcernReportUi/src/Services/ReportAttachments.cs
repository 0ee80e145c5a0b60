/*
 * Supplies attachment content for the report document: no screen capture, and the concern
 * description read from a text file under the common application data folder and returned as
 * Base64 of its UTF-8 bytes.
 */
using System;
using System.IO;
using System.Text;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ConcernReport.Ui.Models;

namespace SeldeVan.Waf.ConcernReport.Ui.Services
{
	internal class ReportAttachments : IReportAttachments
	{
		#region IReportAttachments

		public string GetScreenCaptureAttachment()
		{
			return null;
		}

		public string GetConcernReportDescriptionAttachment()
		{
			try
			{
				string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
				path = Path.Combine(path, "Tech Tool");
				path = Path.Combine(path, "Temp");
				path = Path.Combine(path, "ConcernReportDescription");
				var descriptionFile = Path.Combine(path, "Description.txt");
				if (File.Exists(descriptionFile))
				{
					string description = File.ReadAllText(descriptionFile);
					byte[] descriptionBytes = Encoding.UTF8.GetBytes(description);
					// The whole ConcernReportDescription folder is deleted after reading, so a
					// second call finds no file and returns an empty string.
					Directory.Delete(path, true);

					return Convert.ToBase64String(descriptionBytes);
				}
			}
			catch (Exception ex)
			{
				// Any failure, including one in the folder delete, is traced and ends in
				// string.Empty, which ReportDocument treats as no description.
				Tracer.TraceException(ex);
			}
			return string.Empty;
		}
		#endregion IReportAttachments
	}
}

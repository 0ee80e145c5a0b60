/*
 * Submits a concern report through the injected IReportingService. SendReport maps the business
 * area to a company code, attaches the given file under source VCADS_MAIN and each file found by
 * the Impact automatic-upload pattern under source IMPACT, all marked DeleteAfterAttach, then
 * sends the request and traces the returned id and result. Exceptions from the service reach the
 * caller after the exit trace.
 */
using System;
using System.Collections.Generic;
using SeldeVan.Baf.ReportingService.DataContracts;
using SeldeVan.Baf.ReportingService.ServiceContracts;
using SeldeVan.Baf.Utility.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ConcernReport.Ui.Models;

namespace SeldeVan.Waf.ConcernReport.Ui.Services
{
	internal sealed class Report : IReport
	{
		#region Properties

		private IReportingService ReportingService { get; set; }

		#endregion Properties

		#region Constructors

		/// <summary>
		/// Constructor for the Reporting
		/// </summary>
		internal Report(IReportingService userDataService)
		{
			ReportingService = userDataService;
		}

		#endregion Constructors

		#region IReport Members

		public SendReportResponse SendReport(string businessArea, string filePath)
		{
			Tracer.TraceVerboseEntered();
			SendReportResponse response;
			try
			{
				SendReportRequest request = new SendReportRequest
				{
					Company = ParseCompany(businessArea),
					ReportType = "ConcernReport",
					Attachments = new List<ReportAttachment>
				{
					new FileAttachment
					{
						Path = filePath,
						SourceBusinessService = "VCADS_MAIN",
						DeleteAfterAttach = true,
					},
				},
				};

				//Add files collected from Impact
				foreach (string logfile in FileSystemExtensions.FindFiles(@"$ProgramFiles\Tech Tool\Tech Tool\Impact\upload\automatic\*.*"))
				{
					// One attachment per matching file; when nothing matches, only the report file
					// is sent.
					request.Attachments.Add(new FileAttachment
					{
						Path = logfile,
						SourceBusinessService = "IMPACT",
						DeleteAfterAttach = true,
					});
				}
				// The response is returned unchanged; its Result is traced but not checked here.
				response = ReportingService.SendReport(request);
				Tracer.TraceInformation("Report {0} {1}", response.Id, response.Result);
			}
			finally
			{
				Tracer.TraceVerboseLeaving();
			}

			return response;
		}

		#endregion IReport Members

		#region private methods

		/// <summary>
		/// Matches case-insensitively against seven known codes and returns them in upper case, so
		/// "vce" gives "VCE". Null or empty input gives "NotDefined" silently; any other unknown
		/// value also gives "NotDefined" but traces a warning first.
		/// </summary>
		private static string ParseCompany(string company)
		{
			Tracer.TraceVerboseEntered();
			try
			{
				if (string.IsNullOrEmpty(company))
				{
					return "NotDefined";
				}
				else
				{
					switch (company.ToUpperInvariant())
					{
						case "VTC":
							return "VTC";
						case "VCE":
							return "VCE";
						case "VBC":
							return "VBC";
						case "UD":
							return "UD";
						case "RT":
							return "RT";
						case "PENTA":
							return "PENTA";
						case "MACK":
							return "MACK";
						default:
							Tracer.TraceWarning("Unknown BusinessArea {0}", company);
							return "NotDefined";
					}
				}
			}
			finally
			{
				Tracer.TraceVerboseLeaving();
			}
		}

		#endregion private methods
	}
}

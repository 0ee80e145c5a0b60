/*
 * Reads product history through the injected IProductHistoryReaderService for a concern report:
 * the session log id of a product given its chassis id and VIN, the work order number of the
 * current session, and the current session's id. Each method builds one request, calls the service
 * once, and returns null or Guid.Empty when the response or the data it needs is missing. Service
 * exceptions are not caught; they reach the caller after the exit trace.
 */
using System;
using System.Linq;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.ConcernReport.Ui.Models;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.ConcernReport.Ui.Services
{
	internal sealed class ProductSessionReader : IProductSessionReader
	{
		#region Properties

		private IProductHistoryReaderService ProductHistoryReaderService { get; set; }

		#endregion Properties

		#region Constructors

		internal ProductSessionReader(IProductHistoryReaderService productHistoryReaderService)
		{
			ProductHistoryReaderService = productHistoryReaderService;
		}

		#endregion Constructors

		#region IProductSessionReader Members
		public string GetProductSessionLogId(string chassisId, string vin)
		{
			Tracer.TraceVerboseEntered();

			try
			{
				// The chassis string is split into series and number by the Waf.Common ChassisId,
				// then copied into the service contract's separate ChassisId type.
				SeldeVan.Waf.Common.ChassisId givenId = new SeldeVan.Waf.Common.ChassisId(chassisId);

				GetProductSessionsRequest request = new GetProductSessionsRequest
				{
					Product = new SeldeVan.Waf.ProductHistory.Services.Product { ProductId = new ProductId { ChassisId = new SeldeVan.Waf.Services.Common.ChassisId { ChassisSeries = givenId.ChassisSeries, ChassisNumber = givenId.ChassisNumber }, Vin = vin } },
				};

				GetProductSessionsResponse response = this.ProductHistoryReaderService.GetProductSessions(request);
				if (response != null)
				{
					if (response.ProductSessions != null && response.ProductSessions.Count > 0)
					{
						// Only the first session in the list is used; any others are ignored.
						ProductSession session = response.ProductSessions[0];

						// The session id is actually session log id!!!
						return session.ProductSessionLogId;
					}
				}
			}

			finally
			{
				Tracer.TraceVerboseLeaving();
			}

			// Reached when the response is null or its session list is null or empty.
			return null;
		}

		public string GetWorkOrderNo(string chassisId, string vin)
		{
			Tracer.TraceVerboseEntered();

			try
			{
				// A fresh Guid gives each request its own Id, and ServiceId names this caller to
				// the service.
				GetCurrentSessionRequest request = new GetCurrentSessionRequest
				{
					Id = Guid.NewGuid().ToString(),
					Product = null, // Since we are being called from within TT-CR and not from the Shelli we don't know which product info to return, so we get the one of the last activated session
					ServiceId = "ConcernReport"
				};

				GetCurrentSessionResponse response = this.ProductHistoryReaderService.GetCurrentSession(request);
				if (response != null)
				{
					// The work order number is read only when the session is present and IsSuccess
					// is true.
					if (response.Session != null && response.IsSuccess)
					{
						return response.Session.WorkOrderNo;
					}
				}
			}
			finally
			{
				Tracer.TraceVerboseLeaving();
			}

			return null;
		}

		public Guid GetCurrentSessionId()
		{
			try
			{
				Tracer.TraceVerboseEntered();

				// Unlike GetWorkOrderNo, this request sets no Id, Product or ServiceId.
				GetCurrentSessionRequest request = new GetCurrentSessionRequest() { };

				GetCurrentSessionResponse response = this.ProductHistoryReaderService.GetCurrentSession(request);

				if (response != null && response.IsSuccess == true && response.Session != null)
				{
					return response.Session.SessionId;
				}

				// Guid.Empty means no current session;
				// ProductSessionWriter.WriteProductSessionLogFile throws for it, so callers should
				// check before passing it on.
				return Guid.Empty;
			}
			finally
			{
				Tracer.TraceVerboseLeaving();
			}
		}

		#endregion //IProductSessionReader Members
	}
}

/*
 * Looks up the work order number of the current session, getting a new product history reader
 * service wrapper on every call.
 */
using SeldeVan.Waf.Printing.Proxies;
using SeldeVan.Waf.ProductHistory.Services;

namespace SeldeVan.Waf.Printing.Domains.ProductHistoryDomain
{
	/// <summary>
	/// A Service domain for requests regarding product history
	/// </summary>
	public class ProductHistoryManager : IProductHistoryManager
	{
		private IServiceFactory serviceFactory;

		internal ProductHistoryManager(IServiceFactory serviceFactory)
		{
			this.serviceFactory = serviceFactory;
		}

		public string GetWorkOrderNumber()
		{
			// Get the product history reader service
			var proxy = serviceFactory.GetProductHistoryReaderService();
			try
			{
				// Create a request and call the service
				var request = new GetCurrentSessionRequest();
				GetCurrentSessionResponse response = proxy.Proxy.GetCurrentSession(request);

				// Null comes back when the response is missing, reports an error or has no session;
				// PrintHelper prints that as a dash.
				if (response != null && response.Error == null && response.Session != null)
				{
					return response.Session.WorkOrderNo;
				}

				return null;
			}
			finally
			{
				proxy.Close();
			}
		}
	}
}

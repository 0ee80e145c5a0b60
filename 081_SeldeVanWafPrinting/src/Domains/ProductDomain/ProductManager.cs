/*
 * Fetches the currently selected product by sending one system request to the product service. The
 * request carries the current user's language, dealer, client and user IDs and holds a single
 * cached product information task. Service errors become typed exceptions by error code, and
 * GetSelectedProduct catches them all and returns null, so printing carries on without product
 * data. Every request depends on the user manager for the current user.
 */
using System;
using System.Collections.Generic;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Baf.Utility;
using SeldeVan.Waf.Printing.Common;
using SeldeVan.Waf.Printing.Domains.ProductDomain.Entities;
using SeldeVan.Waf.Printing.Domains.ProductDomain.Exceptions;
using SeldeVan.Waf.Printing.Domains.UserDomain;
using SeldeVan.Waf.Printing.Domains.UserDomain.Entities;
using SeldeVan.Waf.Printing.Proxies;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductService.Services.SystemTasks;
using SeldeVan.Waf.Utility.ExceptionManagement;

namespace SeldeVan.Waf.Printing.Domains.ProductDomain
{
	public class ProductManager : IProductManager
	{
		private IServiceFactory serviceFactory;
		private IUserManager userManager;

		internal ProductManager(IServiceFactory serviceFactory, IUserManager userManager)
		{
			this.serviceFactory = serviceFactory;
			this.userManager = userManager;
		}

		/// <summary>
		/// Any failure is traced and gives null; this includes a null user, for which
		/// CreateSystemRequest throws.
		/// </summary>
		public IProduct GetSelectedProduct()
		{
			Tracer.TraceVerboseEntered();

			IProduct product;

			try
			{
				IUser user = userManager.GetCurrentUser();

				product = GetProductInformation(user);
			}
			catch (Exception ex)
			{
				Tracer.TraceException(ex);
				product = null;
			}

			Tracer.TraceVerboseLeaving(product);
			return product;
		}

		private IProduct GetProductInformation(IUser user)
		{
			Tracer.TraceVerboseEntered(user);

			var service = serviceFactory.GetProductService();

			var request = CreateSystemRequest(user);
			var tasks = new List<Task>();
			// Both retrieve flags are off, so the task asks only for cached product information.
			var task = new GetCachedProductInformationTask
			{
				RetrieveCentralNodeInformation = false,
				RetrievePhysicalNodeInformation = false
			};

			tasks.Add(task);
			request.TaskList = tasks;

			IProduct product = null;
			try
			{
				var response = service.Proxy.ExecuteSystemRequest(request);

				if (response.Error == null)
				{
					// The response list is read at index 0 because exactly one task was sent, and
					// the cast takes that response to be a GetCachedProductInformationResponse.
					var productResponse = (GetCachedProductInformationResponse)response.TaskResponseList[0];

					if (productResponse.Error == null)
					{
						product = productResponse.Product.ToDomain();
						Tracer.TraceInformation("Selected product is {0}", product);
					}
					else
					{
						Tracer.TraceVerboseLeaving();
						throw HandleError(productResponse.Error);
					}
				}
				else if (response.Error.ErrorCode == 100)
				{
					Tracer.TraceException(HandleError(response.Error));
				}
				else
				{
					Tracer.TraceVerboseLeaving();
					throw HandleError(response.Error);
				}
			}
			finally
			{
				service.Close();
			}

			Tracer.TraceVerboseLeaving(product);
			return product;
		}

		private Exception HandleError(Error e, string message)
		{
			if (string.IsNullOrEmpty(message))
			{
				message = GetErrorMessage(e);
			}
			else
			{
				// A caller message comes first, then a newline and a space, then the text of the
				// error chain.
				message = message + "\n " + GetErrorMessage(e);
			}

			Exception ex;

			// Codes 100 through 105, 116, 122, 137 and 154 map to ProductNotConnectedException,
			// e.g. code 103. Codes 110 and 114 have their own types, and any other code becomes a
			// ProductServiceException that carries the error.
			if (e.ErrorCode >= 100 && e.ErrorCode <= 105
				|| e.ErrorCode == 116
				|| e.ErrorCode == 122
				|| e.ErrorCode == 137
				|| e.ErrorCode == 154)
			{
				ex = new ProductNotConnectedException(new WafException(message));
			}
			else if (e.ErrorCode == 110)
			{
				ex = new SelectedProductDifferentFromConnectedException(new WafException(GetErrorMessage(e)));
			}
			else if (e.ErrorCode == 114)
			{
				ex = new AdapterNotConnectedException(new WafException(message));
			}
			else
			{
				ex = new ProductServiceException(e, message);
			}

			return ex;
		}

		private Exception HandleError(SeldeVan.Waf.ProductService.Services.Error e)
		{
			return HandleError(e, string.Empty);
		}

		/// <summary>
		/// Joins the descriptions of the error and its inner errors, outermost first, with a blank
		/// line between them, e.g. outer "X" with inner "Y" gives "X\n\nY"; a null error gives an
		/// empty string.
		/// </summary>
		private string GetErrorMessage(SeldeVan.Waf.ProductService.Services.Error e)
		{
			string message = "";
			Error error = e;

			string separator = "";
			while (error != null)
			{
				message += separator + error.Description;
				separator = "\n\n";
				error = error.InnerError;
			}

			return message;
		}

		private SystemRequest CreateSystemRequest(IUser user)
		{
			var request = new SystemRequest
			{
				Language = user.Language,
				DealerId = user.DealerId,
				ClientId = user.ClientId,
				UserId = user.UserId
			};

			return request;
		}
	}
}

/*
 * Wraps the ESW management service proxy so the UI can look up products by registration number,
 * list campaigns, check RMI status, read stored jobs and recall a remote software download. Each
 * public method gets a new client from the injected factory and builds a request, usually through
 * ConvertProductIdentifiers. It then calls the proxy and closes the client in a finally block, so
 * the client is closed even when the call throws. GetProducts and RecallRemoteSoftwareDownload
 * turn a service error into an exception through HandleError. GetCampaigns, IsRMIProduct and
 * GetCachedJobs trace failures and return an empty list, false or null instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Proxies;
using Common = SeldeVan.Waf.Services.Common;
using Es2Cu = SeldeVan.Waf.EswManagement.Services;
using ForCommon = SeldeVan.Waf.Common;
using EswManagement = SeldeVan.Waf.Utility.ExceptionManagement;
using Job = SeldeVan.Waf.EswManagement.Services.Job;
using TraceTool = SeldeVan.Baf.Utility.Tracing.Tracer;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.CentralConfigurationDomain
{
	public class CentralConfigurationManager : ICentralConfigurationManager
	{
		/// <summary>
		/// Source of a new service client for each call; no other state is kept between calls.
		/// </summary>
		private readonly IServiceFactory serviceFactory;

		public CentralConfigurationManager(IServiceFactory serviceFactory)
		{
			this.serviceFactory = serviceFactory;
		}

		/// <summary>
		/// Proxy exceptions are not caught here, so they reach the caller once the client is
		/// closed; error code 4009 yields an empty list.
		/// </summary>
		public List<Product> GetProducts(string regNumber)
		{
			TraceTool.TraceVerboseEntered(regNumber);
			TraceTool.TraceBusinessTask("Fetching Chassis ID for Registration Number - " + regNumber);

			var results = new List<Product>();

			var esw = this.serviceFactory.GetESWMExtended();
			var request = new Es2Cu.GetProductIdentificationRequest { RegistrationNumber = regNumber };

			try
			{
				var response = esw.Proxy.GetProductIdentification(request);

				if (response.Error == null)
				{
					foreach (Es2Cu.ProductWithRegistrationData prod in response.Products)
					{
						// Product passes the series and number through ChassisId, so the stored
						// values are the unpadded forms.
						results.Add(new Product(prod.ChassisId.ChassisSeries,
						                        prod.ChassisId.ChassisNumber,
						                        prod.CountryOfOperation,
						                        prod.ModelId));

						TraceTool.TraceBusinessTask("Chassis ID and VIN retrieved - {0}/{1}", ForCommon.Utility.ToStringOrDefault(prod.ChassisId, "(null)"), ForCommon.Utility.ToStringOrDefault(prod.VIN, "(null)"));   
					}
				}
				else
				{
					// Error code 4009 is not treated as an error, an empty list is returned.
					if (response.Error.ErrorCode != 4009)
						throw this.HandleError(response.Error, "GetProducts");
				}
			}
			finally
			{
				esw.Close();
			}
			
			TraceTool.TraceVerboseLeaving(results);
			return results;
		}


		/// <summary>
		/// Asks only for new updates with ForceUpdate set; a service error or exception is only
		/// traced, so the caller cannot tell a failure from having no campaigns.
		/// </summary>
		public List<Campaign> GetCampaigns(IEswpsProduct product)
		{
			TraceTool.TraceVerboseEntered(product);

			var esw = this.serviceFactory.GetESWMExtended();

			var campaigns = new List<Campaign>();

			var request = new Es2Cu.UpdatesRequest { Product = this.ConvertProductIdentifiers(product), OnlyShowEswCampaigns = false, UpdateOptions = Es2Cu.UpdateOptions.NewOnly, ForceUpdate = true };

			try
			{
				var response = esw.Proxy.GetUpdates(request);

				if (response.Error == null)
				{
					// OfType keeps only campaign updates and drops other update kinds.
					foreach (Es2Cu.CampaignUpdate model in response.Updates.OfType<Es2Cu.CampaignUpdate>())
					{
						Campaign campaign = this.ConvertCampaign(model);
						campaigns.Add(campaign);
					}
				}
				else
				{
					TraceTool.TraceWarning("Error Code: {0}, Description: {1}", response.Error.ErrorCode, response.Error.Description);
				}
			}
			catch (Exception ex)
			{
				TraceTool.TraceException(ex);
			}
			finally
			{
				esw.Close();
			}

			if (campaigns.Any())
				campaigns.Sort();
			
			TraceTool.TraceVerboseLeaving(campaigns);
			return campaigns;
		}

		/// <summary>
		/// Returns false both when the product is not RMI and on any error or exception; service
		/// errors are traced only at verbose level.
		/// </summary>
		public bool IsRMIProduct(IEswpsProduct product)
		{
			TraceTool.TraceVerboseEntered(product);

			var result = false;

			var esw = this.serviceFactory.GetESWMExtended();

			var request = new Es2Cu.IsRMIProductRequest { Product = this.ConvertProductIdentifiers(product) };

			try
			{
				var response = esw.Proxy.IsRMIProduct(request);

				if (response.Error == null)
				{
					result = response.IsRMIProduct;
				}
				else
				{
					TraceTool.TraceVerbose("Error Code: {0}, Description: {1}", response.Error.ErrorCode, response.Error.Description);
				}
			}
			catch (Exception ex)
			{
				TraceTool.TraceException(ex);
			}
			finally
			{
				esw.Close();
			}

			TraceTool.TraceVerboseLeaving(result);
			return result;
		}

		/// <summary>
		/// Returns null rather than an empty list on a service error or exception, so callers must
		/// check for null.
		/// </summary>
		public IList<Job> GetCachedJobs(IEswpsProduct product) 
		{
			var esw = this.serviceFactory.GetESWMExtended();

			IList<Job> result = null;

			try
			{
				var response = esw.Proxy.GetStoredSoftware(new Es2Cu.StoredSoftwareRequest { Product = this.ConvertProductIdentifiers(product) });

				if (response.Error == null)
				{
					result = response.CachedJobs;
				}
				else
				{
					TraceTool.TraceWarning("Error Code: {0}, Description: {1}", response.Error.ErrorCode, response.Error.Description);
				}
			}
			catch (Exception ex)
			{
				TraceTool.TraceException(ex);
			}
			finally
			{
				esw.Close();
			}

			return result;
		}

		/// <summary>
		/// The request is built inside the try, so an ArgumentException from ConvertNodes for null
		/// or empty nodes still closes the client first.
		/// </summary>
		public void RecallRemoteSoftwareDownload(IEswpsProduct product, string jobId, IList<INode> nodes, string userId, string partnerId)
		{
			var esw = this.serviceFactory.GetESWMExtended();
			try
			{
				var request = new Es2Cu.RecallRemoteSoftwareDownloadRequest
				              	{
				              		Product = this.ConvertProductIdentifiers(product),
				              		UserId = userId,
				              		PartnerId = partnerId,
				              		JobId = jobId,
				              		Nodes = this.ConvertNodes(nodes)
				              	};

				var response = esw.Proxy.RecallRemoteSoftwareDownload(request);

				if (response.Error != null)
					throw this.HandleError(response.Error, "RecallRemoteSoftwareDownload");
			}
			finally
			{
				esw.Close();
			}
		}

		/// <summary>
		/// Returns the exception without throwing it; the callers throw it themselves.
		/// </summary>
		private Exception HandleError(Es2Cu.Error error, string memberName)
		{
			var message = string.Format("Error. Message: {0}, ErrorCode: {1}, Fatal: {2} occured in {3}", error.Description, error.ErrorCode, error.Fatal, memberName);

			return new EswManagement::EswManagementException(error, message);
		}

		/// <summary>
		/// If building the chassis id throws, for example because product.ChassisId is null, the
		/// error is traced and the request goes out with ChassisId unset and only the VIN.
		/// </summary>
		private Es2Cu.Product ConvertProductIdentifiers(IEswpsProduct product)
		{
			TraceTool.TraceVerboseEntered(product);
			var ids = new Es2Cu.Product();

			try
			{
				// The values are first passed through the common ChassisId type, and its exposed
				// properties are what gets sent.
				var chassisId = new ForCommon.ChassisId(product.ChassisId.ChassisSeries, product.ChassisId.ChassisNumber);
				ids.ChassisId = new Common::ChassisId { ChassisSeries = chassisId.ChassisSeries, ChassisNumber = chassisId.ChassisNumber };
			}
			catch (Exception ex)
			{
				TraceTool.TraceException(ex);
			}

			ids.VIN = product.VIN ?? String.Empty;

			TraceTool.TraceVerboseLeaving(ids);
			return ids;
		}

		private ProductDomain.Campaign ConvertCampaign(Es2Cu.CampaignUpdate campaignToConvert)
		{
			TraceTool.TraceVerboseEntered(campaignToConvert);

			// The campaign becomes a visible, collapsed root at level 0; each of its operations is
			// added below as a hidden level-1 child.
			var campaign = new ProductDomain.Campaign
								{
									Children = new List<ProductDomain.Campaign>(),
									ID = campaignToConvert.SCCNo,
									Description = campaignToConvert.Description,
									AffectedControlUnit = campaignToConvert.KitNumber,
									IsExpanded = false,
									IsVisible = true,
									Level = 0
								};

			if (campaignToConvert.Operations != null)
			{
				foreach (var operation in campaignToConvert.Operations)
				{
					var op = new ProductDomain.Campaign
								{
									IsExpanded = false,
									IsVisible = false,
									Level = 1,
									Children = new List<ProductDomain.Campaign>(),
									Description = operation.OperationDescription
								};

					// AffectedControlUnit starts as null, and null plus a string gives that
					// string, so this leaves just the operation number.
					op.AffectedControlUnit += operation.OperationNumber;

					// When a node id is present, its name is put in front of the number, so Mid
					// "A" and operation "12" give "A, 12"; other architectures keep only the
					// number. If the cast does not match the id type it throws, and GetCampaigns'
					// catch keeps the campaigns already added.
					if (operation.NodeId != null)
					switch (operation.ElectricalArchitecure)
					{
						case Common::ArchitectureType.Tea2Plus:
						{
							var nodeId = (Common::Tea2PlusNodeId)operation.NodeId;

							if (nodeId.NodeName != null)
								op.AffectedControlUnit = string.Format("{0}, {1}", nodeId.NodeName, op.AffectedControlUnit);
						}
						break;

						case Common::ArchitectureType.Tea2:
						{
							var nodeId = (Common::Tea2NodeId)operation.NodeId;

							if (!string.IsNullOrEmpty(nodeId.Mid))
								op.AffectedControlUnit = string.Format("{0}, {1}", nodeId.Mid, op.AffectedControlUnit);
						}
						break;
					}

					campaign.Children.Add(op);
				}
			}

			TraceTool.TraceVerboseLeaving(campaign);
			return campaign;
		}
	
		/// <summary>
		/// A Tea2 node maps to a Mid taken from NodeName.Type; any other node maps to a Tea2Plus id
		/// copying family, type and position.
		/// </summary>
		private Common::NodeId ConvertNode(INode node)
		{
			if (node == null) throw new ArgumentNullException("node");
			if (node.NodeName == null) throw new ArgumentException("NodeName must NOT be null");
			if (node.NodeName.IsTea2)
				return new Common::Tea2NodeId { Mid = node.NodeName.Type };
			else
				return new Common::Tea2PlusNodeId { NodeName = new SeldeVan.Waf.Services.Common.NodeName
																       	{
																       		Family = node.NodeName.Family,
																	Type = node.NodeName.Type,
																	Position = node.NodeName.Position
																} };
		}

		/// <summary>
		/// Rejects a null or empty list; otherwise converts each node in order.
		/// </summary>
		private IList<Common::NodeId> ConvertNodes(IList<INode> nodes)
		{
			if (nodes == null) throw new ArgumentNullException("nodes");
			if (!nodes.Any()) throw new ArgumentException("nodes must NOT be empty."); 
			return nodes.Select(ConvertNode).ToList();
		}
	}
}

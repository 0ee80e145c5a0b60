/*
 * Translates between the service contract objects of the ESW management, product and product
 * profile services and the UI's product-software domain model, in both directions. Inbound, jobs,
 * central and logical nodes, hardware components, lock statuses, update responses and errors
 * become domain Package, Node, Product and Error objects. Outbound, domain nodes, hardware items,
 * operations and parameters are rebuilt as service request types. Service errors become domain
 * Error objects, ToException turns them into exception classes found by reflection from error type
 * and code, and the ValidateContent methods throw them after an optional callback. The Set*
 * methods enrich an existing Product in place from an UpdatesResponse, so its CentralNodes must
 * already be filled, as GetProducts does.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.Exceptions;
using SeldeVan.Waf.EswManagement.Services;
using SeldeVan.Waf.ProductProfileService.Services;
using SeldeVan.Waf.BusinessRules;
using SeldeVan.Waf.Common.ExtensionMethods;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductService.Services.SystemTasks;
using SeldeVan.Waf.Services.Common;
using SeldeVan.Waf.Ui.Common.Extensions.ProductService;
using Operation = SeldeVan.Waf.EswManagement.Services.Operation;
using Product = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Product;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain;

using ChassisId = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.ChassisId;
using ChassisType = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.ChassisType;
using Error = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Error;
using ErrorType = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.ErrorType;
using Language = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Language;
using Node = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Node;
using NodeId = SeldeVan.Waf.Services.Common.NodeId;
using Tea2NodeId = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Tea2NodeId;
using Tea2PlusNodeId = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Tea2PlusNodeId;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Adapters
{
	using Common = SeldeVan.Waf.Common;

	/// <summary>
	/// All members are static extension methods; the only field is the read-only namespace below,
	/// and SetLanguages writes the static Language.Empty.
	/// </summary>
	public static class Extensions
	{
		/// <summary>
		/// Namespace of the ESW management adapter interface; ToException prefixes it to
		/// ".Exceptions.&lt;ErrorType&gt;.&lt;code name&gt;" to find a specific exception class.
		/// </summary>
		private static readonly string Namespace = typeof(IEswmAdapter).Namespace;

		/// <summary>
		/// Returns null for null input; otherwise it copies series and number into a new domain
		/// ChassisId through its property setters.
		/// </summary>
		public static ChassisId ToDomain(this Common.ChassisId chassisId)
		{
			return chassisId == null
				? null
				: new ChassisId
					{
						ChassisSeries = chassisId.ChassisSeries,
						ChassisNumber = chassisId.ChassisNumber
					};
		}

		/// <summary>
		/// Maps by runtime type. A Tea2PlusNodeId becomes a domain Tea2PlusNodeId built from its
		/// node name, and a Tea2NodeId becomes a Tea2NodeId from its Mid. Any other type, or null,
		/// yields null, so callers that set properties on the result need one of these two kinds.
		/// </summary>
		public static Node ToDomain(this NodeId nodeId, bool hasToBeRemoved = false)
		{
			var tea2PlusNodeId = nodeId as Services.Common.Tea2PlusNodeId;
			if (tea2PlusNodeId != null)
			{
				return new Node
					{
						NodeId = ToDomain(tea2PlusNodeId.NodeName),
						HasToBeRemoved = hasToBeRemoved
					};
			}

			var tea2NodeId = nodeId as Services.Common.Tea2NodeId;
			if (tea2NodeId != null)
			{
				return new Node
					{
						NodeId = new Tea2NodeId(tea2NodeId.Mid),
						HasToBeRemoved = hasToBeRemoved
					};
			}

			return null;
		}

		/// <summary>
		/// Unlike the Common overload above, this one has no null check and uses the two-argument
		/// constructor.
		/// </summary>
		public static ChassisId ToDomain(this Services.Common.ChassisId chassisId)
		{
			return new ChassisId(chassisId.ChassisSeries, chassisId.ChassisNumber);
		}

		/// <summary>
		/// Family, type and position are carried across unchanged.
		/// </summary>
		public static Domains.ProductSoftwareDomain.NodeId ToDomain(this Services.Common.NodeName nodeName)
		{
			return new Tea2PlusNodeId(nodeName.Family, nodeName.Type, nodeName.Position);
		}

		/// <summary>
		/// Builds an ESW-job Package with one AffectedControlUnit per stored node. Each unit holds
		/// the mapped node and a flat list of its main and sub hardware before/after values.
		/// </summary>
		public static Package ToDomain(this Job eswJob, bool isUsed)
		{
			var affectedControlUnits = new ObservableCollection<AffectedControlUnit>();
			// Ordering by the negated flag puts requested nodes first, since false sorts before
			// true, and the stable sort keeps the order within each group. Example: A (not
			// requested), B (requested), C (requested) come out as B, C, A.
			var sortedStoredNodes = eswJob.StoredNodes.OrderBy(o => !o.RequestedNode);
			foreach (var storedNode in sortedStoredNodes)
			{
				// Header starts as the raw node id text; SetNodeCaptionsHwSubHw later replaces it
				// with the node description when a matching node is found.
				var affectedControlUnit = new AffectedControlUnit { Header = storedNode.NodeId.ToString() };
				var node = ToDomain(storedNode.NodeId);
				node.HardwarePartNumber = ToDomain<HardwarePartNumberItem>(storedNode.HardwarePartnumber, node);
				// Select needs SubHardwarePartnumbers to be non-null at this point.
				node.SubHardwareParts = storedNode.SubHardwarePartnumbers
					.Select(subHw => ToDomain<HardwarePartNumberItem>(subHw, node))
					.AsObservableCollection();
				affectedControlUnit.Node = node;

				var storedHardwareParts = new ObservableCollection<StoredHardwarePartNumberItem>();
				if (node.HardwarePartNumber != null)
				{
					// The main hardware row takes the node id text as its caption and copies the
					// service item's old and new values.
					var storedHardwarePartNumberItemMainHw = new StoredHardwarePartNumberItem
					{
						Caption = storedNode.NodeId.ToString(),
						Type = HardwareType.MainHW,
						ValueAfter = storedNode.HardwarePartnumber.NewValue,
						ValueBefore = storedNode.HardwarePartnumber.OldValue,
						Node = node
					};
					storedHardwareParts.Add(storedHardwarePartNumberItemMainHw);
				}
				if (storedNode.SubHardwarePartnumbers != null)
				{
					foreach (var subHardwarePartnumbers in storedNode.SubHardwarePartnumbers)
					{
						// Sub hardware rows get no caption here; SetNodeCaptionsHwSubHw fills it
						// by matching ValueBefore against a sub part's OldValue.
						var storedHardwarePartNumberItemSubHw = new StoredHardwarePartNumberItem
						{
							Type = HardwareType.SubHW,
							ValueAfter = subHardwarePartnumbers.NewValue,
							ValueBefore = subHardwarePartnumbers.OldValue,
							Node = node
						};
						storedHardwareParts.Add(storedHardwarePartNumberItemSubHw);
					}
				}
				affectedControlUnit.AffectedHardware = storedHardwareParts;

				affectedControlUnits.Add(affectedControlUnit);
			}
			// Collects the old main hardware part number of every stored node that has one, in the
			// job's original order rather than the sorted order.
			var hardwarePartNumbers = eswJob.StoredNodes.Where(x => (x.HardwarePartnumber != null)).Select(sn => sn.HardwarePartnumber.OldValue);
			return new Package
				{
					EswJobId = eswJob.JobId,
					ChassisId = ToDomain(eswJob.Product.ChassisId),
					Description = eswJob.Description,
					CommercialPartNumber = eswJob.Description,
					DateOrdered = eswJob.DateOrdered,
					Operation = ToDomain(eswJob.Operation),
					OperationId = eswJob.OperationIdentifier,
					HardwarePartNumbers = new ObservableCollection<string>(hardwarePartNumbers),
					AffectedControlUnits = affectedControlUnits,
					IsUsed = isUsed
				};
		}

		/// <summary>
		/// An ISW job names a single node, so the package has one control unit with one SubHW row
		/// without values, and the operation is fixed to Update.
		/// </summary>
		public static Package ToDomain(this IswJob iswJob, bool isUsed)
		{
			var node = ToDomain(iswJob.NodeId);
			var affectedControlUnits = new ObservableCollection<AffectedControlUnit>
				{
					new AffectedControlUnit
						{
							Header = iswJob.NodeId.ToString(),
							Node = node,
							AffectedHardware = new ObservableCollection<StoredHardwarePartNumberItem>
								{
									new StoredHardwarePartNumberItem
										{
											Caption = iswJob.NodeId.ToString(),
											Type = HardwareType.SubHW,
											Node = node
										}
								}
						}
				};

			return new Package
				{
					IswJobId = iswJob.Id,
					ChassisId = ToDomain(iswJob.Product.ChassisId),
					AffectedControlUnits = affectedControlUnits,
					IsUsed = isUsed,
					Operation = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Operation.Update
				};
		}

		/// <summary>
		/// Maps by member name: the service value's name is parsed into the domain enum
		/// case-sensitively, and names the domain enum lacks give Unknown. Enum.TryParse also
		/// accepts numeric text, so an undefined service value, whose ToString is a number, parses
		/// to that number.
		/// </summary>
		public static SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Operation ToDomain(this Operation serviceOperation)
		{
			SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Operation result;
			if (!Enum.TryParse(serviceOperation.ToString(), out result))
				result = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Operation.Unknown;
			return result;
		}

		public static Domains.ProductSoftwareDomain.SoftwareStatusResponse ToDomain(this EswManagement.Services.SoftwareStatusResponse response, Product product)
		{
			// Only nodes whose commercial part status is Chargeable become ChargeabilityItems. The
			// ECU description comes from the product central node that the Node == operator
			// matches.
			var softwareStatusResponse = new Domains.ProductSoftwareDomain.SoftwareStatusResponse
				{
					JobId = response.JobId,
					ChargeabilityItems =
						new ObservableCollection<ChargeabilityItem>(
						response.Nodes.Where(n => n.CommercialPartStatus == CommercialPartStatus.Chargeable).Select(n => new ChargeabilityItem
							{
								ChassisId = product.ChassisId,
								PartNo = n.CommercialPartNumber,
								Description = n.CommercialPartDescription,
								NodeId = n.ToDomain().NodeId,
								Ecu = product.CentralNodes.Find(cn => cn == n.ToDomain()).Description
							})),
					SoftwareStatus = (SoftwareStatus)Enum.Parse(typeof(SoftwareStatus), response.Status.ToString(), true)
				};

			// SoftwareNotSupported is OR-ed onto the parsed status rather than replacing it.
			if (!response.SoftwareSupported)
				softwareStatusResponse.SoftwareStatus |= SoftwareStatus.SoftwareNotSupported;

			return softwareStatusResponse;
		}

		/// <summary>
		/// Same type dispatch as the NodeId overload, but HasToBeRemoved keeps its default.
		/// </summary>
		public static Node ToDomain(this NodeStatus nodeStatus)
		{
			var tea2PlusNode = nodeStatus.NodeId as Services.Common.Tea2PlusNodeId;
			if (tea2PlusNode != null)
			{
				return new Node
					{
						NodeId = ToDomain(tea2PlusNode.NodeName)
					};
			}

			var tea2Node = nodeStatus.NodeId as Services.Common.Tea2NodeId;
			if (tea2Node != null)
			{
				return new Node
					{
						NodeId = new Tea2NodeId(tea2Node.Mid)
					};
			}

			return null;
		}

		/// <summary>
		/// Maps the inner error chain recursively, ending at the first null InnerError; every level
		/// is tagged ESW.
		/// </summary>
		public static Error ToDomain(this EswManagement.Services.Error error)
		{
			if (error == null)
				return null;

			return new Error
				{
					Code = error.ErrorCode,
					Description = error.Description,
					Source = error.Source,
					Type = ErrorType.ESW,
					InnerError = error.InnerError.ToDomain()
				};
		}

		/// <summary>
		/// Same recursive mapping as the ESW overload, tagged PS.
		/// </summary>
		public static Error ToDomain(this ProductService.Services.Error error)
		{
			if (error == null)
				return null;

			return new Error
				{
					Code = error.ErrorCode,
					Description = error.Description,
					Source = error.Source,
					Type = ErrorType.PS,
					InnerError = error.InnerError.ToDomain()
				};
		}

		/// <summary>
		/// In this mapping PPS errors carry no inner error, and Source is set to an empty string
		/// rather than null.
		/// </summary>
		public static Error ToDomain(this ProductProfileService.Services.Error error)
		{
			if (error == null)
				return null;

			return new Error
				{
					Code = error.ErrorCode,
					Description = error.Description,
					Source = string.Empty,
					Type = ErrorType.PPS,
					InnerError = null
				};
		}

		/// <summary>
		/// Normalises the two product-information task responses to the cached form. A cached
		/// response is returned as is, and a central one is wrapped by copying only its Product.
		/// Any other task response gives null, which GetProducts filters out.
		/// </summary>
		public static GetCachedProductInformationResponse ToProductInformationResponse(this TaskResponse taskResponse)
		{
			if (taskResponse is GetCachedProductInformationResponse)
				return taskResponse as GetCachedProductInformationResponse;

			if (taskResponse is GetCentralProductInformationResponse)
			{
				var getCentralProductInformationResponse = taskResponse as GetCentralProductInformationResponse;
				return new GetCachedProductInformationResponse { Product = getCentralProductInformationResponse.Product };
			}

			return null;
		}

		/// <summary>
		/// Returns null, not an empty list, when there is no response, no task list, an empty list,
		/// or no product-information response. Products without identifier values or a chassis id
		/// are skipped, so the list can be shorter than the responses, or even empty.
		/// </summary>
		public static List<Product> GetProducts(this SystemResponse systemResponse)
		{
			if (systemResponse == null || systemResponse.TaskResponseList == null || systemResponse.TaskResponseList.Count == 0)
				return null;

			var productInfoResponses = systemResponse.TaskResponseList.Select(tr => tr.ToProductInformationResponse()).Where(r => r != null).ToList();
			if (productInfoResponses.Count == 0)
				return null;

			var products = new List<Product>(productInfoResponses.Count);
			productInfoResponses.ForEach(r =>
				{
					if (r.Product == null
					    || r.Product.ProductIdentifierValues == null
					    || r.Product.ProductIdentifierValues.ChassisId == null)
						return;

					var chassisId = new ChassisId(
						r.Product.ProductIdentifierValues.ChassisId.ChassisSeries,
						r.Product.ProductIdentifierValues.ChassisId.ChassisNumber);

					var product = new Product
						{
							ChassisId = chassisId,
							VIN = r.Product.ProductIdentifierValues.VIN,
							CentralNodes = new ObservableCollection<Node>(new List<Node>(r.Product.LogicalNodes.Count)),
							BusinessArea = r.Product.ModelIdentifierValues.BusinessArea,
							ModelId = r.Product.ModelIdentifierValues.Model,
							ChassisType = (ChassisType)Enum.Parse(typeof(ChassisType), r.Product.ChassisType.ToString(), true),
							ArchitectureType = (Domains.ProductSoftwareDomain.ArchitectureType)Enum.Parse(typeof(Domains.ProductSoftwareDomain.ArchitectureType), Enum.GetName(typeof(Services.Common.ArchitectureType), r.Product.ModelIdentifierValues.ElectricalSystem), true)
						};
					// Drops null logical nodes and those without a central node or node id, then
					// sorts the rest by description.
					product.CentralNodes.AddRange(r.Product.LogicalNodes.Where(ln => ln != null)
						.Select(ln => GetNode(ln, chassisId)).Where(i => i != null).OrderBy(i => i.Description).ToList());

					// IsSingleNode comes from the business rule evaluated on the service product.
					var productSelection = new ProductSelection();
					product.IsSingleNode = productSelection.IsTea2PlusProductAllowsEmptyNodeSelection(r.Product);
					products.Add(product);
				});
			return products;
		}

		/// <summary>
		/// Flattens the central nodes of every node-captions task response into domain nodes, in
		/// response order. Returns null when there is no task response or none of that type.
		/// </summary>
		public static List<Node> GetNodes(this SystemResponse systemResponse)
		{
			if (systemResponse == null
				|| systemResponse.TaskResponseList == null
				|| systemResponse.TaskResponseList.Count == 0)
				return null;

			var nodeCaptionsResponses = systemResponse.TaskResponseList.OfType<GetNodeCaptionsResponse>().ToList();
			if (nodeCaptionsResponses.Count == 0)
				return null;

			return nodeCaptionsResponses.SelectMany(r => r.CentralNodes, (r, cn) => cn.GetNode()).ToList();
		}

		/// <summary>
		/// Gets the node for the <see cref="SeldeVan.Waf.EswManagement.Services.StoredNode"/>.
		/// </summary>
		/// <param name="storedNode">The stored node.</param>
		/// <returns>The <see cref="Node"/>.</returns>
		public static Node GetNode(this SeldeVan.Waf.EswManagement.Services.StoredNode storedNode)
		{
			// Same node and hardware mapping as the per-node step of the Job overload, without
			// building the stored-value rows.
			var node = ToDomain(storedNode.NodeId);
			node.HardwarePartNumber = ToDomain<HardwarePartNumberItem>(storedNode.HardwarePartnumber, node);
			node.SubHardwareParts = storedNode.SubHardwarePartnumbers
				.Select(subHw => ToDomain<HardwarePartNumberItem>(subHw, node)).AsObservableCollection();
			return node;

		}

		/// <summary>
		/// Gets a collection of <see cref="IHardwarePartItem"/> that contains all hardwares for the node.
		/// </summary>
		/// <param name="node">The node.</param>
		/// <returns>The collection of <see cref="IHardwarePartItem"/>.</returns>
		public static ObservableCollection<IHardwarePartItem> GetHardwares(this Node node)
		{
			// The main hardware item is wrapped in a one-element collection even when null. Union
			// keeps first-seen order and drops equal duplicates, then the filter removes the
			// missing main part. Example: main M with subs S1, S2 gives M, S1, S2; with no main it
			// gives S1, S2.
			var list1 = node.HardwarePartNumber.AsObservableCollection<IHardwarePartItem>();
			var list2 = node.SubHardwareParts;
			return list1.Union(list2).Where(x => x != null).AsObservableCollection();
		}

		public static Node GetNode(this CentralNode centralNode)
		{
			// NodeId goes through the service node-id mapping, and only the resulting domain id is
			// kept.
			var node = new Node
				{
					Description = centralNode.GetControlUnitDescription(),
					NodeId = centralNode.NodeId.ToDomain().NodeId,
					NodeTemplateId = centralNode.NodeTemplateId,
					MultiNodeEcuPartNumber = centralNode.MultiNodeEcuPartNumber,
				};

			// Module tags select the parts: the first main-hardware component becomes
			// HardwarePartNumber, or null if there is none. Every sub-hardware component becomes a
			// sub part; other or untagged components are ignored.
			var mainHardwareComponents = centralNode.HardwareComponents.Where(IsMainHardwareComponent).ToArray();
			node.HardwarePartNumber = mainHardwareComponents.Any()
				? ToDomain<HardwarePartNumberItem>(mainHardwareComponents.First(), node)
				: null;
			node.SubHardwareParts = centralNode.HardwareComponents.SubHardwareComponents()
				.Select(subHw => ToDomain<HardwarePartNumberItem>(subHw, node)).AsObservableCollection();

			return node;
		}

		/// <summary>
		/// Copies old and new part numbers and links the item to its owning node. A null service
		/// item gives null, which callers read as no main hardware.
		/// </summary>
		public static T ToDomain<T>(this HardwarePartnumberItem hardware, Node node)
			where T : class, IHardwarePartItem, new()
		{
			if (hardware == null)
				return default(T);
			var hardwarePartNumberItem = new T
				{
					OldValue = hardware.OldValue,
					NewValue = hardware.NewValue,
					Node = node
				};
			return hardwarePartNumberItem;
		}

		/// <summary>
		/// A hardware component gives only its current part number, so it goes into OldValue and
		/// NewValue stays unset. Caption and serial number are kept; SetNodeCaptionsHwSubHw later
		/// matches sub rows by OldValue and uses Caption.
		/// </summary>
		public static T ToDomain<T>(this HardwareComponent subHardwareComponent, Node node) where T : IHardwarePartItem, new()
		{
			var hardwarePartNumberItem = new T
				{
					Node = node,
					Caption = subHardwareComponent.Caption,
					SerialNo = subHardwareComponent.SerialNumber,
					OldValue = subHardwareComponent.PartNumber
				};

			return hardwarePartNumberItem;
		}

		/// <summary>
		/// A null list gives an empty sequence instead of throwing, so nodes without hardware
		/// components get an empty sub part collection.
		/// </summary>
		public static IEnumerable<HardwareComponent> SubHardwareComponents(this IList<HardwareComponent> hardwareComponents)
		{
			return
				hardwareComponents != null ? hardwareComponents.Where(IsSubHardwareComponent) : new HardwareComponent[] { };
		}

		/// <summary>
		/// The module text is compared using the invariant culture, ignoring case, so any casing of
		/// the tag matches; a null Module never matches.
		/// </summary>
		private static bool IsSubHardwareComponent(HardwareComponent hardwareComponent)
		{
			return
				hardwareComponent.Module != null &&
				String.Compare(hardwareComponent.Module, "SUBHW", StringComparison.InvariantCultureIgnoreCase) == 0;
		}

		/// <summary>
		/// Same comparison as the sub hardware test, for the main hardware tag.
		/// </summary>
		private static bool IsMainHardwareComponent(HardwareComponent hardwareComponent)
		{
			return
				hardwareComponent.Module != null &&
				String.Compare(hardwareComponent.Module, "MAINHW", StringComparison.InvariantCultureIgnoreCase) == 0;
		}

		public static Node GetNode(this LogicalNode logicalNode, ChassisId chassisId)
		{
			// A logical node without a central node or node id gives null, which GetProducts
			// filters out.
			if (logicalNode == null || logicalNode.CentralNode == null || logicalNode.CentralNode.NodeId == null)
				return null;

			var node = GetNode(logicalNode.CentralNode);
			// The lock uses the node description as its ECU name, so the description must be set
			// first, as GetNode does.
			node.Lock = GetNodeLock(logicalNode.CentralNode.LockStatus, chassisId, node.Description);
			return node;
		}

		/// <summary>
		/// No lock status, or an Unlocked state, means no lock and gives null. Otherwise all lock
		/// details are copied, and state and operation type are translated by FromServiceEnum.
		/// </summary>
		public static NodeLock GetNodeLock(this LockStatus lockStatus, ChassisId chassisId, string description)
		{
			if (lockStatus == null || lockStatus.LockState == ProductService.Services.LockType.Unlocked)
				return null;

			return new NodeLock
				{
					Ecu = description,
					ChassisId = chassisId,
					ClientId = lockStatus.ClientId,
					Date = lockStatus.Date,
					PartnerId = lockStatus.PartnerId,
					PartnerName = lockStatus.PartnerName,
					UserId = lockStatus.UserId,
					LockState = FromServiceEnum(lockStatus.LockState),
					OperationType = FromServiceEnum(lockStatus.OperationType),
					Caller = lockStatus.Caller,
					OperationId = lockStatus.OperationId
				};
		}

		/// <summary>
		/// A lock built from a lock error item records only who holds the lock and when; state,
		/// operation type, caller and operation id stay unset.
		/// </summary>
		public static NodeLock GetNodeLock(this LockErrorItem lockErrorItem, ChassisId chassisId, string description)
		{
			if (lockErrorItem == null)
				return null;

			return new NodeLock
				{
					Ecu = description,
					ChassisId = chassisId,
					ClientId = lockErrorItem.ClientId,
					Date = lockErrorItem.Date,
					PartnerId = lockErrorItem.PartnerId,
					PartnerName = lockErrorItem.PartnerName,
					UserId = lockErrorItem.UserId
				};
		}

		/// <summary>
		/// Throws a ResponseContentException naming the service when the response is missing, or
		/// the exception built by ToException when it carries an error. actionOnFail runs just
		/// before the throw and never on success.
		/// </summary>
		public static void ValidateContent(this SeldeVan.Waf.EswManagement.Services.Response response, Action actionOnFail = null)
		{
			AdministrateSoftwareException exc;
			if (response == null)
				exc = new ResponseContentException("ESW Management");
			else if (response.Error != null)
				exc = ToDomain(response.Error).ToException();
			else
				return;

			if (actionOnFail != null)
				actionOnFail.Invoke();
			throw exc;
		}

		/// <summary>
		/// Wraps only an exception whose type is exactly the generic ESW exception into a new T,
		/// built by reflection from T's type name and the caught exception. T therefore needs a
		/// constructor accepting those two values. Specific ESW exceptions from ToException, and
		/// ResponseContentException, pass through unchanged.
		/// </summary>
		public static void ValidateContent<T>(this SeldeVan.Waf.EswManagement.Services.Response response, Action actionOnFail = null)
			where T : SeldeVan.Waf.AdministrateSoftware.Ui.Domains.Exceptions.AdministrateSoftwareException
		{
			try
			{
				response.ValidateContent(actionOnFail);
			}
			catch (SeldeVan.Waf.AdministrateSoftware.Ui.Domains.Exceptions.AdministrateSoftwareException ex)
			{
				if (ex.GetType() != typeof(SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.ESW.ESWException))
					throw;

				var responseException = (SeldeVan.Waf.AdministrateSoftware.Ui.Domains.Exceptions.AdministrateSoftwareException)Activator.CreateInstance(typeof(T), typeof(T).Name, ex);
				throw responseException;
			}
		}

		/// <summary>
		/// A response-level error takes precedence; otherwise the first task response carrying an
		/// error decides the exception.
		/// </summary>
		public static void ValidateContent(this ProductService.Services.Response response, Action actionOnFail = null)
		{
			AdministrateSoftwareException exc;
			if (response == null)
				exc = new ResponseContentException("Product Service");
			else if (response.Error != null || (response.TaskResponseList != null && response.TaskResponseList.Any(trl => trl.Error != null)))
				exc = response.Error != null
					? ToDomain(response.Error).ToException()
					: ToDomain(response.TaskResponseList.First(trl => trl.Error != null).Error).ToException();
			else
				return;

			if (actionOnFail != null)
				actionOnFail.Invoke();
			throw exc;
		}

		/// <summary>
		/// Unlike the ESW variant, this wraps every AdministrateSoftwareException that is not
		/// already a T, including ResponseContentException, using the same reflective construction.
		/// </summary>
		public static void ValidateContent<T>(this ProductService.Services.Response response, Action actionOnFail = null) where T : AdministrateSoftwareException
		{
			try
			{
				response.ValidateContent(actionOnFail);
			}
			catch (AdministrateSoftwareException ex)
			{
				if (ex is T)
					throw;

				var responseException = (AdministrateSoftwareException)Activator.CreateInstance(typeof(T), typeof(T).Name, ex);
				throw responseException;
			}
		}

		/// <summary>
		/// Product profile responses get the same missing/error check, without a failure callback.
		/// </summary>
		public static void ValidateContent(this GetCompanyFromChassisSeriesResponse response)
		{
			AdministrateSoftwareException exc;
			if (response == null)
				exc = new ResponseContentException("Product Profile Service");
			else if (response.Error != null)
				exc = ToDomain(response.Error).ToException();
			else
				return;
			throw exc;
		}

		public static void ValidateContent(this GetCompanyTreesResponse response)
		{
			AdministrateSoftwareException exc;
			if (response == null)
				exc = new ResponseContentException("Product Profile Service");
			else if (response.Error != null)
				exc = ToDomain(response.Error).ToException();
			else
				return;
			throw exc;
		}

		/// <summary>
		/// Builds a new service NodeName with the same family, position and type.
		/// </summary>
		public static Services.Common.NodeName ToService(this Services.Common.NodeName nodeName)
		{
			return new Services.Common.NodeName
				{
					Family = nodeName.Family,
					Position = nodeName.Position,
					Type = nodeName.Type
				};
		}

		public static NodeId ToService(this Domains.ProductSoftwareDomain.Node node)
		{
			// A null node gives null; otherwise its id goes through the domain-to-service node-id
			// mapping.
			return node == null ? null : node.NodeId.ToService();
		}

		/// <summary>
		/// The node must have a main hardware part number and a sub part collection, since both are
		/// read here. The main hardware serial number is sent, while sub parts map through the
		/// HardwarePartNumberItem overload below.
		/// </summary>
		public static RequestedNode ToServiceAsRequestedNode(this Domains.ProductSoftwareDomain.Node node, Domains.ProductSoftwareDomain.Operation operation)
		{
			var requestedNode = new RequestedNode
				{
					NodeId = node.NodeId.ToService(),
					HasToBeRemoved = node.HasToBeRemoved,
					HardwareSpecification = new HardwareSpecification
						{
							MainHardware = new HardwarePartnumberItem
								{
									OldValue = node.HardwarePartNumber.OldValue,
									NewValue = node.HardwarePartNumber.NewValue,
									SerialNumber = node.HardwarePartNumber.SerialNo
								},
							SubHardwarePartnumbers = node.SubHardwareParts.Select(subHardware => subHardware.ToService()).ToList()
						},
					RequiresSerialNumber = node.RequiresSerialNumber
				};
			return requestedNode;
		}

		/// <summary>
		/// Sub parts are sent with old and new values only; null gives null.
		/// </summary>
		public static HardwarePartnumberItem ToService(this Domains.ProductSoftwareDomain.HardwarePartNumberItem subHardware)
		{
			return subHardware == null
				? null
				: new HardwarePartnumberItem
				{
					NewValue = subHardware.NewValue,
					OldValue = subHardware.OldValue
				};
		}

		/// <summary>
		/// Reverse of the node-id mapping by runtime type. A null id, or a type other than the two
		/// node id kinds, gives null.
		/// </summary>
		public static NodeId ToService(this Domains.ProductSoftwareDomain.NodeId nodeId)
		{
			if (nodeId == null)
				return null;

			var tea2PlusNodeId = nodeId as Domains.ProductSoftwareDomain.Tea2PlusNodeId;
			if (tea2PlusNodeId != null)
			{
				return new Services.Common.Tea2PlusNodeId
					{
						NodeName = new Services.Common.NodeName
							{
								Family = tea2PlusNodeId.Family,
								Type = tea2PlusNodeId.Type,
								Position = tea2PlusNodeId.Position
							}
					};
			}

			var tea2NodeId = nodeId as Domains.ProductSoftwareDomain.Tea2NodeId;
			return tea2NodeId == null
				? null
				: new Services.Common.Tea2NodeId { Mid = tea2NodeId.MID };
		}

		public static Operation ToService(this Domains.ProductSoftwareDomain.Operation operation)
		{
			// Parsed by name, ignoring case; throws ArgumentException when the service enum has no
			// such name.
			return (Operation)Enum.Parse(typeof(Operation), operation.ToString(), true);
		}

		/// <summary>
		/// Nullable variant: null becomes the service enum's zero value instead of throwing.
		/// </summary>
		public static Operation ToService(this Domains.ProductSoftwareDomain.Operation? operation)
		{
			return (operation == null)
					   ? default(Operation)
					   : (Operation)Enum.Parse(typeof(Operation), operation.ToString(), true);
		}

		public static EswManagement.Services.OperationParameter ToService(this KeyValuePair<Domains.ProductSoftwareDomain.OperationParameter, string> operationParameters)
		{
			var result = new EswManagement.Services.OperationParameter();
			// The key is carried over by name into OperationParameterType, ignoring case; the
			// value is copied as is.
			result.Key = (OperationParameterType)Enum.Parse(typeof(OperationParameterType), operationParameters.Key.ToString(), true);
			result.Value = operationParameters.Value;
			return result;
		}

		/// <summary>
		/// Fills AvailableHardwareUpdates on the product's central nodes from HardwareReplacements
		/// updates. Does nothing when there is no update, no replacement, no product or no central
		/// nodes.
		/// </summary>
		public static void SetHardwarePartnumbers(this Product product, UpdatesResponse updatesResponse)
		{
			if (updatesResponse == null || updatesResponse.Updates == null || updatesResponse.Updates.Count == 0)
				return;

			var hardwareReplacements = updatesResponse.Updates.Where(u => (u is HardwareReplacements)).Select(u => (u as HardwareReplacements)).ToList();
			if (hardwareReplacements.Count == 0 || product == null || product.CentralNodes == null || product.CentralNodes.Count == 0)
				return;
			// Each replacement is paired with its domain node so that its NodeId can be compared
			// with the central node ids.
			var hardwarePartnumbers = hardwareReplacements.Select(hr => new { Node = hr.NodeId.ToDomain(), HardwarePartnumbers = hr.HardwarePartNumbers }).ToList();
			var subHardwarePartnumbers = hardwareReplacements.Where(a => a.SubHardwareReplacements != null).Select(hr => new { Node = hr.NodeId.ToDomain(), SubhwPartnumbers = hr.SubHardwareReplacements.Select(sr => new { CurrentPartnumber = sr.CurrentSubHardwarePartNumber, NewPartnumbers = sr.SubHardwareReplacementPartNumbers }) }).ToList();

			// Each main hardware item gets a list starting with an empty-string entry, followed by
			// that node's replacement part numbers, with duplicates removed by Union. Example:
			// replacements P1, P2, P1 for node N give "", P1, P2 on N's main hardware.
			product.CentralNodes.Where(cn => cn.HardwarePartNumber != null).ToList().ForEach(
				cn => cn.HardwarePartNumber.AvailableHardwareUpdates = new ObservableCollection<string>(new List<string> { string.Empty }.Union(hardwarePartnumbers.SelectMany(hp => hp.HardwarePartnumbers, (hp, p) => new { hp, p }).Where(a => a.hp.Node.NodeId.Equals(cn.NodeId)).Select(a => a.p))));
			foreach (var cn in product.CentralNodes)
			{
				// Only nodes flagged as having sub hardware are visited.
				if (!cn.HasSubHardware)
					continue;

				foreach (var part in cn.SubHardwareParts)
				{
					// Local copies captured by the lambda below.
					var node = cn;
					var oldPart = part;
					// A sub part is offered the replacements listed for the same node whose
					// current part number equals the part's OldValue, again after a leading empty
					// entry. CurrentPartnumber must be non-null for the Equals call.
					part.AvailableHardwareUpdates = new ObservableCollection<string>(new List<string> { string.Empty }.Union(subHardwarePartnumbers.SelectMany(hp => hp.SubhwPartnumbers, (hp, p) => new { hp, p }).Where(a => a.hp.Node.NodeId.Equals(node.NodeId) && a.p.CurrentPartnumber.Equals(oldPart.OldValue)).SelectMany(a => a.p.NewPartnumbers)));
				}
			}
		}

		/// <summary>
		/// Builds Campaign objects from CampaignUpdate entries and replaces product.Campaigns; the
		/// early returns leave any existing Campaigns untouched.
		/// </summary>
		public static void SetCampaigns(this Product product, UpdatesResponse updatesResponse)
		{
			if (updatesResponse == null || updatesResponse.Updates == null || updatesResponse.Updates.Count == 0)
				return;

			var campaignUpdates = updatesResponse.Updates.Where(u => (u is CampaignUpdate)).Select(u => (u as CampaignUpdate)).ToList();
			if (campaignUpdates.Count == 0 || product == null || product.CentralNodes == null || product.CentralNodes.Count == 0)
				return;

			var campaigns = campaignUpdates.Select(c => new Campaign
				{
					Description = c.Description,
					Id = c.SCCNo,
					KitNo = c.KitNumber,
					Nodes =
						new ObservableCollection<Node>(
							(c.Operations ?? Enumerable.Empty<EswManagement.Services.CampaignOperation>()).Where(o => o.NodeId != null).Select(o => o.NodeId.ToDomain()).ToList())
				}).ToList();

			// Pairs every campaign node with every product central node and keeps pairs equal
			// under the Node == operator. The campaign node then takes the product node's
			// description and lock. The work grows with campaign nodes times central nodes.
			var tupleList = campaigns.SelectMany(c => c.Nodes, (c, cn) => new { c, cn })
				.SelectMany(a => product.CentralNodes, (a, pn) => new { a, pn })
				.Where(b => b.a.cn == b.pn)
				.Select(b => new { ProductNode = b.pn, CampaignNode = b.a.cn }).ToList();
			tupleList.ForEach(n =>
				{
					n.CampaignNode.Description = n.ProductNode.Description;
					n.CampaignNode.Lock = n.ProductNode.Lock;
				});

			product.Campaigns = new ObservableCollection<Campaign>(campaigns);
		}

		/// <summary>
		/// Reads LanguageUpdate entries to set the language nodes, the available languages and the
		/// languages installed at positions 1 and 2.
		/// </summary>
		public static void SetLanguages(this Product product, UpdatesResponse updatesResponse)
		{
			if (updatesResponse == null || updatesResponse.Updates == null || updatesResponse.Updates.Count == 0)
				return;

			var languageUpdates = updatesResponse.Updates.Where(u => (u is SeldeVan.Waf.EswManagement.Services.LanguageUpdate)).Select(u => (u as SeldeVan.Waf.EswManagement.Services.LanguageUpdate)).ToList();
			if (languageUpdates.Count == 0 || product == null || product.CentralNodes == null || product.CentralNodes.Count == 0)
				return;

			product.LanguageNodes = new ObservableCollection<Node>(languageUpdates.SelectMany(l => l.Nodes, (l, n) => n.ToDomain()));
			// Language.Empty is static, so this value, taken from the first language update, is
			// shared by all products and overwritten by later calls.
			Language.Empty = languageUpdates.Select(l => l.EmptyLanguageValue).FirstOrDefault();

			var availableLanguages = languageUpdates.SelectMany(l => l.Languages,
				(l, al) => new Language { Code = al.LanguageCode, IsLargeSize = al.LargeSize }).ToList();

			// The GroupJoin by code keeps, for each available language, the installed entries with
			// that code. The flattening below therefore drops installed codes that are not
			// available, and repeats entries whose code is available twice.
			var displayedLanguages = availableLanguages.GroupJoin(
				languageUpdates.SelectMany(i => i.InstalledLanguages),
				al => al.Code,
				il => il.LanguageCode,
				(al, j) => new { al, j });

			var currentLanguages = from a in displayedLanguages
								   from l in a.j
								   select l;

			// Keeps only the first installed entry for each language code.
			var first = currentLanguages.GroupBy(l => l.LanguageCode)
					  .Select(g => new {first = g.First()})
					  .Select(a => a.first);

			// Left join of the fixed positions 1 and 2 with the installed languages; an empty
			// position gets a language coded Language.Empty. Example: only code X installed at
			// position 2 gives {1: Empty, 2: X}. Two codes at one position make a duplicate key,
			// and ToDictionary throws; other positions are dropped.
			var dict = (from g in new[] { 1, 2 }
				join dcl in first on g equals dcl.Position into lcl
				from cl in lcl.DefaultIfEmpty(new EswManagement.Services.CurrentLanguage { LanguageCode = Language.Empty, Position = g })
				select new
				{
					Position = cl.Position,
					Language = new Language { Code = cl.LanguageCode }
				}).ToDictionary(il => il.Position, il => il.Language);

			product.InstalledLanguages = dict;
			product.AvailableLanguages = new ObservableCollection<Language>(availableLanguages);
		}

		/// <summary>
		/// Replaces the default headers and captions of the packages' control units with node data.
		/// The header and main hardware caption take the matching node's description, and a sub row
		/// takes the caption of the sub part whose OldValue equals its ValueBefore. A null or empty
		/// node list changes nothing.
		/// </summary>
		public static void SetNodeCaptionsHwSubHw(this List<Node> nodes, List<Package> unusedPackages, List<Package> usedPackages)
		{
			if (nodes != null && nodes.Any())
			{
				// Union drops packages that are equal to one already seen before the control units
				// are flattened.
				var affectedControlUnits = unusedPackages.Union(usedPackages).SelectMany(package => package.AffectedControlUnits);

				foreach (var affectedControlUnit in affectedControlUnits)
				{
					Func<Node, bool> node = x => x.Equals(affectedControlUnit.Node);
					var n = nodes.FirstOrDefault(node);
					// Control units whose node is not in the list keep their existing header and
					// captions.
					if (n != null)
					{
						affectedControlUnit.Header = n.Description;
						foreach (var hw in affectedControlUnit.AffectedHardware)
						{
							if (hw.Type == HardwareType.MainHW)
							{
								hw.Caption = n.Description;
							}
							else if (hw.Type == HardwareType.SubHW)
							{
								Func<HardwarePartNumberItem, bool> item = x => x.OldValue == hw.ValueBefore;
								var i = n.SubHardwareParts.FirstOrDefault(item);
								if (i != null)
								{
									hw.Caption = i.Caption;
								}
							}
						}
					}
				}
			}
		}

		public static void ThrowException(this Error error)
		{
			// ToException returns null for a null error, and throwing null raises a
			// NullReferenceException.
			throw error.ToException();
		}

		/// <summary>
		/// Picks an exception class by reflection: the numeric code is cast to the code enum for
		/// the error's type, and its member name becomes the class name. Example: type PS with a
		/// code named X looks for "&lt;Namespace&gt;.Exceptions.PS.X". Inner errors become inner
		/// exceptions recursively.
		/// </summary>
		public static SeldeVan.Waf.AdministrateSoftware.Ui.Domains.Exceptions.AdministrateSoftwareException ToException(this Error error)
		{
			if (error == null)
				return null;

			try
			{
				var innerException = error.InnerError.ToException();
				string errorCode;
				switch (error.Type)
				{
					case ErrorType.ESW:
						// An undefined code casts without error and its ToString is the number,
						// which names no class, so the generic exception below is used.
						errorCode = ((ESWExceptions)error.Code).ToString();
						break;
					case ErrorType.PS:
						errorCode = ((PSExceptions)error.Code).ToString();
						break;
					case ErrorType.PPS:
						errorCode = ((PPSExceptions)error.Code).ToString();
						break;
					default:
						throw new ArgumentOutOfRangeException(error.Type.ToString());
				}

				// Type.GetType with a name that is not assembly-qualified searches only the
				// calling assembly and mscorlib.
				var exceptionType = Type.GetType(String.Format("{0}.Exceptions.{1}.{2}", Namespace, error.Type, errorCode));

				SeldeVan.Waf.AdministrateSoftware.Ui.Domains.Exceptions.AdministrateSoftwareException exce;
				if (exceptionType != null)
				{
					// The found class is built with the description alone, or with the description
					// and the inner exception, so it needs the matching constructor.
					exce = innerException == null
					   ? (SeldeVan.Waf.AdministrateSoftware.Ui.Domains.Exceptions.AdministrateSoftwareException)Activator.CreateInstance(exceptionType, error.Description)
					   : (SeldeVan.Waf.AdministrateSoftware.Ui.Domains.Exceptions.AdministrateSoftwareException)Activator.CreateInstance(exceptionType, error.Description, innerException);
				}
				else
				{
					// No specific class exists, so the service's generic exception gets a message
					// listing description, code, source and type.
					var message = String.Format(
						"Description: {0}, Code: {1}, Source: {2}, Type: {3}",
						error.Description,
						error.Code,
						error.Source,
						error.Type);

					switch (error.Type)
					{
						case ErrorType.ESW:
							exce = new SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.ESW.ESWException(message);
							break;
						case ErrorType.PS:
							exce = new SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.PS.PSException(message);
							break;
						case ErrorType.PPS:
							exce = new SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.PPS.PPSException(message);
							break;
						default:
							throw new ArgumentOutOfRangeException(error.Type.ToString());
					}
				}
				return exce;
			}
			catch
			{
				// Any failure during lookup or construction falls back to the parameterless
				// generic exception, without message or inner exception. An unknown error type
				// still throws ArgumentOutOfRangeException here.
				switch (error.Type)
				{
					case ErrorType.ESW:
						return new SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.ESW.ESWException();
					case ErrorType.PS:
						return new SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.PS.PSException();
					case ErrorType.PPS:
						return new SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.PPS.PPSException();
					default:
						throw new ArgumentOutOfRangeException(error.Type.ToString());
				}
			}
		}

		public static ObservableCollection<T> AsObservableCollection<T>(this IEnumerable<T> collection)
		{
			// Copies the sequence into a new collection.
			return new ObservableCollection<T>(collection);
		}

		public static ObservableCollection<T> AsObservableCollection<T>(this T someObject)
		{
			// Wraps a single value, null included, in a one-element collection; GetHardwares
			// filters that null out afterwards.
			return new ObservableCollection<T> { someObject };
		}

		#region Private methods

		internal static NodeLockStatusEnum FromServiceEnum(ProductService.Services.LockType lockType)
		{
			// Any lock type other than Ordered, Delivered and Confirmed, Unlocked included, maps
			// to None.
			switch (lockType)
			{
				case ProductService.Services.LockType.Ordered:
					return NodeLockStatusEnum.Ordered;
				case ProductService.Services.LockType.Delivered:
					return NodeLockStatusEnum.Delivered;
				case ProductService.Services.LockType.Confirmed:
					return NodeLockStatusEnum.Confirmed;
				default:
					return NodeLockStatusEnum.None;
			}
		}

		internal static SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Operation? FromServiceEnum(
			ProductService.Services.OperationTypeEnum? OperationType)
		{
			// Null stays null; the rest map name for name, except DomainAcceptanceTest, which
			// becomes ForceVDA, and unlisted values, which become Unknown.
			if (!OperationType.HasValue)
				return null;

			switch (OperationType.Value)
			{
				case ProductService.Services.OperationTypeEnum.Campaign:
					return SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Operation.Campaign;
				case ProductService.Services.OperationTypeEnum.ChangeLanguage:
					return SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Operation.ChangeLanguage;
				case ProductService.Services.OperationTypeEnum.DomainAcceptanceTest:
					return SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Operation.ForceVDA;
				case ProductService.Services.OperationTypeEnum.Kit:
					return SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Operation.Kit;
				case ProductService.Services.OperationTypeEnum.OfflineKit:
					return SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Operation.OfflineKit;
				case ProductService.Services.OperationTypeEnum.PreReleaseVerification:
					return SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Operation.PreReleaseVerification;
				case ProductService.Services.OperationTypeEnum.Refresh:
					return SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Operation.Refresh;
				case ProductService.Services.OperationTypeEnum.Replace:
					return SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Operation.Replace;
				case ProductService.Services.OperationTypeEnum.ResolveNode:
					return SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Operation.ResolveNode;
				case ProductService.Services.OperationTypeEnum.ResolveProduct:
					return SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Operation.ResolveProduct;
				case ProductService.Services.OperationTypeEnum.Warehouse:
					return SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Operation.Warehouse;
				case ProductService.Services.OperationTypeEnum.Update:
					return SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Operation.Update;
				case ProductService.Services.OperationTypeEnum.SingleUpdate:
					return SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Operation.SingleUpdate;
				case ProductService.Services.OperationTypeEnum.ServiceKit:
					return SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Operation.ServiceKit;
				default:
					return SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Operation.Unknown;
			}
		}

		#endregion
	}
}

// Stand-in for the product service: answers the system and data requests the jobs send, task by task, from the
// product description file (no vehicle). Requests run one at a time, as the real service serialises vehicle access.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductService.Services.DataTasks;
using SeldeVan.Waf.ProductService.Services.SystemTasks;
using SeldeVan.Waf.Services.Common;

namespace ProductServiceStandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single, IncludeExceptionDetailInFaults = true)]
    public sealed class StandInProductService : IProductService
    {
        private readonly ProductDescription description;
        private readonly Dictionary<Type, Func<Request, Task, TaskResponse>> handlers = new Dictionary<Type, Func<Request, Task, TaskResponse>>();
        private readonly Dictionary<string, List<ExecutionStateChange>> requestHistory = new Dictionary<string, List<ExecutionStateChange>>();
        private readonly Dictionary<string, ReadProductParametersResponse> progressiveReads = new Dictionary<string, ReadProductParametersResponse>();
        private string apciLockOwner;
        private AdapterDescription selectedAdapter;
        private string selectedSerialNumber;
        private readonly Dictionary<string, UwaWlanSetting> uwaSettings = new Dictionary<string, UwaWlanSetting>();
        private readonly Dictionary<string, List<AdapterFault>> adapterFaults = new Dictionary<string, List<AdapterFault>>();
        private readonly Dictionary<string, GetAdapterFirmwareUpgradeStatusResponse> firmwareUpgrades = new Dictionary<string, GetAdapterFirmwareUpgradeStatusResponse>();

        public StandInProductService(ProductDescription description)
        {
            this.description = description;
            selectedAdapter = description.Adapter == null ? null : (description.Adapters ?? new List<AdapterDescription>()).FirstOrDefault(a => a.Id == description.Adapter.Id) ?? description.Adapter;
            foreach (var uwa in Uwas)
            {
                uwaSettings[uwa.Information.SerialNumber] = uwa.Setting;
                adapterFaults[uwa.Information.SerialNumber] = uwa.Faults;
            }

            // System tasks
            On<GetCachedProductInformationTask>((r, t) => GetCachedProductInformation(t));
            On<GetCentralProductInformationTask>((r, t) => GetCentralProductInformation(t));
            On<GetCachedProductsTask>((r, t) => new GetCachedProductsResponse { Products = Product == null ? new List<Product>() : new List<Product> { BuildProduct(false, false) } });
            On<SelectProductTask>((r, t) => SelectProduct(t));
            On<GetSelectedAdapterTask>((r, t) => GetSelectedAdapter());
            On<GetProductIdTask>((r, t) => GetProductId(t));
            On<IsLockedTask>((r, t) => new IsLockedResponse { IsLocked = apciLockOwner != null, LockingServiceId = apciLockOwner });
            On<LockApciDatabasesTask>((r, t) => LockApciDatabases(r));
            On<UnlockApciDatabasesTask>((r, t) => UnlockApciDatabases(r));
            On<GetStatusTask>((r, t) => GetStatus(t));
            On<CancelTask>((r, t) => Cancel(t));
            On<ConvertUnitTask>((r, t) => ConvertUnit(t));
            On<GetParameterCaptionsTask>((r, t) => new GetParameterCaptionsResponse { ParameterCaptions = ProductParameters.Where(p => t.CodeList != null && t.CodeList.Contains(p.Code)).Select(p => new ParameterCaption { Code = p.Code, Caption = p.Caption }).ToList() });
            On<GetNodeCaptionsTask>((r, t) => GetNodeCaptions(t));
            On<GetParametersMetadataTask>((r, t) => new GetParametersMetadataResponse { Parameters = SelectParameters(t.ParameterFilter, t.NodeId).Select(p => ToService(p, false, t.RetrieveMetadata)).ToList() });
            On<ApciInformationTask>((r, t) => ApciInformation(t));
            On<ValidateApciPlusDatabaseLoginTask>((r, t) => ValidateApciPlusDatabaseLogin());
            On<GetAdaptersTask>((r, t) => new GetAdaptersResponse { Adapters = (description.Adapters ?? new List<AdapterDescription>()).Select(a => ToSupport(a, null)).ToList() });
            On<SelectAdapterTask>((r, t) => SelectAdapter(t));
            On<SetUwaWlanSettingTask>((r, t) => KnownUwa(t.Setting == null ? null : t.Setting.SerialNumber, "SetUwaWlanSettingTask", s => uwaSettings[s] = t.Setting));
            On<DeleteUwaWlanSettingTask>((r, t) => KnownUwa(t.SerialNumber, "DeleteUwaWlanSettingTask", s => uwaSettings.Remove(s)));
            On<GetAdapterSignalStrengthTask>((r, t) => KnownUwa(t.SerialNumber, "GetAdapterSignalStrengthTask", s => new GetAdapterSignalStrengthResponse { SignalStrength = FindUwa(s).SignalStrength }));
            On<GetAdapterFaultsTask>((r, t) => KnownUwa(t.SerialNumber, "GetAdapterFaultsTask", s => new GetAdapterFaultsResponse { Faults = adapterFaults[s].ToList() }));
            On<EraseAdapterFaultsTask>((r, t) => KnownUwa(t.SerialNumber, "EraseAdapterFaultsTask", s => adapterFaults[s].Clear()));
            On<UpgradeAdapterFirmwareTask>((r, t) => UpgradeAdapterFirmware());
            On<GetAdapterFirmwareUpgradeStatusTask>((r, t) => GetAdapterFirmwareUpgradeStatus());

            // Data tasks (they need the product on the adapter; see ExecuteDataRequest)
            On<ReadProductParametersTask>((r, t) => ReadProductParameters(r, t));
            On<GetResultTask>((r, t) => GetResult(t));
            On<ReadParametersTask>((r, t) => new ReadParametersResponse { Parameters = SelectParameters(t.ParameterFilter, t.NodeId).Select(p => ToService(p, t.RetrieveValue, t.RetrieveMetadata)).ToList() });
            On<GetProductParametersMetadataTask>((r, t) => new GetProductParametersMetadataResponse { Parameters = SelectParameters(t.ParameterFilter, null).Select(p => ToService(p, false, t.RetrieveMetadata)).ToList() });
            On<WriteProductParametersTask>((r, t) => WriteProductParameters(t));
            On<WriteProductParameterTask>((r, t) => WriteProductParameter(t));
            On<SetBroadcastStateTask>((r, t) => new SetBroadcastStateResponse()); // the stand-in's product sends no broadcasts to hold back
            On<GetVehicleTimeTask>((r, t) => new GetVehicleTimeResponse { VehicleTime = DateTime.Now.AddMinutes(Product.VehicleTimeOffsetMinutes), EngineHours = Product.EngineHours });
            On<ReadMileageTask>((r, t) => t.TargetUnit == DistanceUnit.US
                ? new ReadMileageResponse { Value = Math.Round(UnitConverter.Convert(Product.MileageKm, "km", "mi"), 1), Unit = DistanceUnit.US }
                : new ReadMileageResponse { Value = Product.MileageKm, Unit = DistanceUnit.SI });
            On<GetBatteryLevelTask>((r, t) => new GetBatteryLevelResponse { BatteryLevel = Product.BatteryLevel });
            On<GetEmissionLevelTask>((r, t) => new GetEmissionLevelResponse { EmissionLevel = EmissionLevel });
            On<GetPhysicalNodesTask>((r, t) => new GetPhysicalNodesResponse { PhysicalNodes = Product.Nodes.Where(n => n.Present).Select(n => BuildNode<PhysicalNode>(n, n.Physical)).ToList() });
            On<ReadFaultcodesTask>((r, t) => new ReadFaultcodesResponse { Faults = Product.Nodes.Where(n => n.Present).SelectMany(ToFaults).ToList() });
        }

        private ProductData Product
        {
            get { return description.Product; }
        }

        private IEnumerable<ParameterData> ProductParameters
        {
            get { return Product == null ? Enumerable.Empty<ParameterData>() : Product.Parameters; }
        }

        private EmissionLevel EmissionLevel
        {
            get { return Product.EmissionLevelCode == null ? null : new EmissionLevel { Code = Product.EmissionLevelCode, Caption = Product.EmissionLevelCaption ?? Product.EmissionLevelCode }; }
        }

        private bool ProductOnAdapter
        {
            get { return selectedAdapter != null && selectedAdapter.IsProductConnected && Product != null; }
        }

        private IEnumerable<UwaDescription> Uwas
        {
            get { return (description.Adapters ?? new List<AdapterDescription>()).SelectMany(a => a.Uwas); }
        }

        public SystemResponse ExecuteSystemRequest(SystemRequest request)
        {
            var response = new SystemResponse();
            Execute(request, response);
            return response;
        }

        public DataResponse ExecuteDataRequest(DataRequest request)
        {
            var response = new DataResponse();
            if (selectedAdapter == null)
            {
                response.Id = request.Id;
                response.Error = Errors.AdapterNotConnected();
            }
            else if (!ProductOnAdapter)
            {
                response.Id = request.Id;
                response.Error = Errors.NoConnectedProduct();
            }
            else if (!string.IsNullOrEmpty(request.ProductId) && request.ProductId != Product.Identifier.ProductId)
            {
                response.Id = request.Id;
                response.Error = Errors.SelectedProductDifferentFromConnected(request.ProductId, Product.Identifier.ProductId);
            }
            else
            {
                Execute(request, response);
            }
            return response;
        }

        private void Execute(Request request, Response response)
        {
            response.Id = request.Id;
            response.TaskResponseList = new List<TaskResponse>();
            var history = new List<ExecutionStateChange> { new ExecutionStateChange { State = ExecutionState.InProgress, StartTime = DateTime.Now } };
            if (!string.IsNullOrEmpty(request.Id))
            {
                requestHistory[request.Id] = history;
            }

            foreach (var task in request.TaskList ?? new List<Task>())
            {
                TaskResponse taskResponse;
                Func<Request, Task, TaskResponse> handler;
                if (task == null)
                {
                    taskResponse = new TaskResponse { Error = Errors.Unsupported("(null)") };
                }
                else if (!handlers.TryGetValue(task.GetType(), out handler))
                {
                    taskResponse = new TaskResponse { Error = Errors.Unsupported(task.GetType().Name) };
                }
                else
                {
                    try
                    {
                        taskResponse = handler(request, task);
                    }
                    catch (Exception e)
                    {
                        taskResponse = new TaskResponse { Error = new Error { ErrorCode = Errors.TaskFailedCode, Description = e.Message, Source = task.GetType().Name } };
                    }
                }
                taskResponse.Id = task == null ? null : task.Id;
                response.TaskResponseList.Add(taskResponse);
            }

            response.ErrorInIncludedTask = response.TaskResponseList.Any(t => t.Error != null);
            history.Add(new ExecutionStateChange { State = ExecutionState.Completed, StartTime = DateTime.Now });
        }

        private void On<T>(Func<Request, T, TaskResponse> handler) where T : Task
        {
            handlers[typeof(T)] = (r, t) => handler(r, (T)t);
        }

        // ---------------------------------------------------------------- product information

        private bool Matches(ProductIdentifierValues wanted)
        {
            if (Product == null)
            {
                return false;
            }
            if (wanted == null)
            {
                return true;
            }
            var have = Product.Identifier;
            if (!string.IsNullOrEmpty(wanted.ProductId))
            {
                return wanted.ProductId == have.ProductId;
            }
            if (wanted.ChassisId != null && !string.IsNullOrEmpty(wanted.ChassisId.ChassisNumber))
            {
                // A series is the same padded (076 pads it to five characters) or not.
                return have.ChassisId != null && (wanted.ChassisId.ChassisSeries ?? "").Trim() == (have.ChassisId.ChassisSeries ?? "").Trim() && wanted.ChassisId.ChassisNumber == have.ChassisId.ChassisNumber;
            }
            if (!string.IsNullOrEmpty(wanted.VIN))
            {
                return wanted.VIN == have.VIN;
            }
            return true;
        }

        private TaskResponse GetCachedProductInformation(GetCachedProductInformationTask task)
        {
            if (!Matches(task.ProductIdentifierValues))
            {
                return new GetCachedProductInformationResponse { Error = Errors.ProductNotAvailable(task.ProductIdentifierValues) };
            }
            return new GetCachedProductInformationResponse { Product = BuildProduct(task.RetrievePhysicalNodeInformation, task.RetrieveCentralNodeInformation) };
        }

        private TaskResponse GetCentralProductInformation(GetCentralProductInformationTask task)
        {
            if (!Matches(task.ProductIdentifierValues))
            {
                return new GetCentralProductInformationResponse { Error = Errors.ProductNotFoundInCentral(task.ProductIdentifierValues) };
            }
            return new GetCentralProductInformationResponse { Product = BuildProduct(false, true) };
        }

        private TaskResponse SelectProduct(SelectProductTask task)
        {
            if (!Matches(task.ProductIdentifierValues))
            {
                return new SelectProductResponse { Error = Errors.ProductNotAvailable(task.ProductIdentifierValues) };
            }
            return new SelectProductResponse { DateTimeSelected = DateTime.Now };
        }

        private Product BuildProduct(bool physical, bool central)
        {
            return new Product
            {
                IsConnected = ProductOnAdapter,
                ProductIdentifierValues = Product.Identifier,
                ModelIdentifierValues = Product.Model,
                ChassisType = Product.ChassisType,
                EmissionLevel = EmissionLevel,
                ProductMismatch = Mismatch(),
                PhysicalDataRetrievedAt = physical ? DateTime.Now : DateTime.MinValue,
                CentralDataRetrievedAt = central ? DateTime.Now : DateTime.MinValue,
                LogicalNodes = Product.Nodes.Select(n => new LogicalNode
                {
                    NodeId = n.NodeId,
                    Protocol = n.Protocol,
                    PhysicalNodeHasBeenPresent = n.Present,
                    PhysicalNode = physical && n.Present ? BuildNode<PhysicalNode>(n, n.Physical) : null,
                    CentralNode = central && n.Central != null ? BuildCentralNode(n) : null,
                }).ToList(),
            };
        }

        /// <summary>Physical against central data of the file's nodes (every node carries the product's chassis id).</summary>
        private ProductMismatchStatus Mismatch()
        {
            Func<NodeData, string, bool> differs = (n, kind) => n.Present && n.Central != null
                && !n.Physical.Elements(kind).Select(e => (string)e.Attribute("PartNumber")).OrderBy(x => x).SequenceEqual(n.Central.Elements(kind).Select(e => (string)e.Attribute("PartNumber")).OrderBy(x => x));
            return new ProductMismatchStatus
            {
                PhysicalNodesMissing = Product.Nodes.Any(n => !n.Present && n.Central != null),
                CentralNodesMissing = Product.Nodes.Any(n => n.Present && n.Central == null),
                SoftwareMismatch = Product.Nodes.Any(n => differs(n, "Software")),
                HardwareMismatch = Product.Nodes.Any(n => differs(n, "Hardware")),
                CentralNodesLocked = Product.Nodes.Any(n => n.Central != null && ProductDescription.Enum(n.Central.Attribute("LockState"), LockType.Unlocked) != LockType.Unlocked),
            };
        }

        private CentralNode BuildCentralNode(NodeData n)
        {
            var node = BuildNode<CentralNode>(n, n.Central);
            node.LockStatus = new LockStatus { LockState = ProductDescription.Enum(n.Central.Attribute("LockState"), LockType.Unlocked) };
            node.NodeTemplateId = (string)n.Central.Attribute("NodeTemplateId");
            return node;
        }

        private T BuildNode<T>(NodeData n, XElement components) where T : Node, new()
        {
            return new T
            {
                NodeId = n.NodeId,
                ElectricalArchitecture = n.Architecture,
                PhysicalAddress = n.PhysicalAddress,
                ChassisId = Product.Identifier.ChassisId,
                NodeCaption = new NodeCaption { Type = n.Caption, Family = n.NodeId is Tea2PlusNodeId ? null : n.Caption }, // callers read a MID node's caption from Family
                NodeDescription = new NodeCaption { Type = n.Key },
                HardwareComponents = components.Elements("Hardware").Select(e => new HardwareComponent { Module = (string)e.Attribute("Module"), PartNumber = (string)e.Attribute("PartNumber"), SerialNumber = (string)e.Attribute("SerialNumber"), Revision = (string)e.Attribute("Revision"), Caption = (string)e.Attribute("Caption") }).ToList(),
                SoftwareComponents = components.Elements("Software").Select(e => new SoftwareComponent { Module = (string)e.Attribute("Module"), PartNumber = (string)e.Attribute("PartNumber"), Revision = (string)e.Attribute("Revision") }).ToList(),
                DataComponents = components.Elements("Data").Select(e => new DataComponent { Module = (string)e.Attribute("Module"), PartNumber = (string)e.Attribute("PartNumber"), Revision = (string)e.Attribute("Revision") }).ToList(),
            };
        }

        private TaskResponse GetNodeCaptions(GetNodeCaptionsTask task)
        {
            var nodes = (task.NodeIds ?? new List<NodeId>()).Select(id => Product.FindNode(id)).Where(n => n != null);
            return new GetNodeCaptionsResponse { CentralNodes = nodes.Select(n => BuildNode<CentralNode>(n, n.Central ?? n.Physical)).ToList() };
        }

        // ---------------------------------------------------------------- adapter and locks

        private TaskResponse GetSelectedAdapter()
        {
            var adapter = selectedAdapter;
            if (adapter == null)
            {
                return new GetSelectedAdapterResponse { Error = Errors.AdapterNotConnected(), Status = AdapterAvailability.NotAvailable };
            }
            return new GetSelectedAdapterResponse
            {
                Status = adapter.IsProductConnected ? AdapterAvailability.Connected : AdapterAvailability.Available,
                Adapter = ToSupport(adapter, selectedSerialNumber),
            };
        }

        /// <summary>An adapter as the service reports it; for the selected adapter only the selected UWA (serialNumber).</summary>
        private Rp1210Support ToSupport(AdapterDescription adapter, string serialNumber)
        {
            var uwas = (adapter.Uwas ?? new List<UwaDescription>()).Where(u => serialNumber == null || u.Information.SerialNumber == serialNumber).ToList();
            return new Rp1210Support
            {
                AdapterId = adapter.Id,
                VendorName = adapter.VendorName,
                VendorDll = adapter.VendorDll,
                IsConnected = adapter == selectedAdapter,
                IsProductConnected = adapter == selectedAdapter && adapter.IsProductConnected,
                ConnectionMode = adapter.ConnectionMode,
                Devices = adapter.Devices,
                AdapterInformations = uwas.Select(u => (AdapterInformation)u.Information).ToList(),
                Settings = uwas.Where(u => uwaSettings.ContainsKey(u.Information.SerialNumber)).Select(u => uwaSettings[u.Information.SerialNumber]).ToList(),
            };
        }

        private TaskResponse SelectAdapter(SelectAdapterTask task)
        {
            var adapter = (description.Adapters ?? new List<AdapterDescription>()).FirstOrDefault(a =>
                string.Equals(System.IO.Path.GetFileNameWithoutExtension(a.VendorDll ?? string.Empty), task.DriverName, StringComparison.OrdinalIgnoreCase)
                && a.Devices.Any(d => d.DeviceId == task.DeviceId)
                && (string.IsNullOrEmpty(task.SerialNumber) || a.Uwas.Any(u => u.Information.SerialNumber == task.SerialNumber)));
            if (adapter == null)
            {
                return new TaskResponse { Error = Errors.AdapterNotConnected() };
            }
            selectedAdapter = adapter;
            selectedSerialNumber = string.IsNullOrEmpty(task.SerialNumber) ? null : task.SerialNumber;
            return new TaskResponse();
        }

        private UwaDescription FindUwa(string serialNumber)
        {
            return Uwas.FirstOrDefault(u => u.Information.SerialNumber == serialNumber);
        }

        /// <summary>Runs the task on a UWA of the description; an unknown serial number is answered with an error.</summary>
        private TaskResponse KnownUwa(string serialNumber, string taskName, Func<string, TaskResponse> action)
        {
            if (serialNumber == null || FindUwa(serialNumber) == null)
            {
                return new TaskResponse { Error = Errors.UnknownAdapter(serialNumber, taskName) };
            }
            return action(serialNumber);
        }

        private TaskResponse KnownUwa(string serialNumber, string taskName, Action<string> action)
        {
            return KnownUwa(serialNumber, taskName, s => { action(s); return new TaskResponse(); });
        }

        /// <summary>Puts the firmware the selected adapter's driver carries (Firmware) on the selected UWA.</summary>
        private TaskResponse UpgradeAdapterFirmware()
        {
            var uwa = selectedSerialNumber == null ? null : FindUwa(selectedSerialNumber);
            if (uwa == null)
            {
                return new TaskResponse { Error = Errors.AdapterNotConnected() };
            }
            var upgrade = new GetAdapterFirmwareUpgradeStatusResponse { Status = UpgradeFirmwareStatus.Error };
            if (!string.IsNullOrEmpty(selectedAdapter.FirmwareVersion))
            {
                uwa.Information.SoftwareVersion = new Version(selectedAdapter.FirmwareVersion);
                upgrade = new GetAdapterFirmwareUpgradeStatusResponse { Status = UpgradeFirmwareStatus.Succeed, Progress = 100 };
            }
            firmwareUpgrades[selectedSerialNumber] = upgrade;
            return new TaskResponse();
        }

        private TaskResponse GetAdapterFirmwareUpgradeStatus()
        {
            GetAdapterFirmwareUpgradeStatusResponse upgrade;
            if (selectedSerialNumber == null || !firmwareUpgrades.TryGetValue(selectedSerialNumber, out upgrade))
            {
                return new GetAdapterFirmwareUpgradeStatusResponse { Error = Errors.UnknownAdapter(selectedSerialNumber, "GetAdapterFirmwareUpgradeStatusTask") };
            }
            return new GetAdapterFirmwareUpgradeStatusResponse { Status = upgrade.Status, Progress = upgrade.Progress };
        }

        private TaskResponse GetProductId(GetProductIdTask task)
        {
            if (selectedAdapter == null || (!string.IsNullOrEmpty(task.AdapterId) && task.AdapterId != selectedAdapter.Id))
            {
                return new GetProductIdResponse { Error = Errors.AdapterNotConnected() };
            }
            if (!ProductOnAdapter)
            {
                return new GetProductIdResponse { Error = Errors.NoConnectedProduct() };
            }
            return new GetProductIdResponse { ProductId = Product.Identifier.ProductId };
        }

        private TaskResponse LockApciDatabases(Request request)
        {
            if (apciLockOwner != null && apciLockOwner != request.ServiceId)
            {
                return new TaskResponse { Error = new Error { ErrorCode = Errors.LockedCode, Description = string.Format("The APCI databases are locked by {0}.", apciLockOwner), Source = "LockApciDatabasesTask" } };
            }
            apciLockOwner = request.ServiceId ?? string.Empty;
            return new TaskResponse();
        }

        private TaskResponse UnlockApciDatabases(Request request)
        {
            if (apciLockOwner != null && apciLockOwner != (request.ServiceId ?? string.Empty))
            {
                return new TaskResponse { Error = new Error { ErrorCode = Errors.LockedCode, Description = string.Format("The APCI databases are locked by {0}.", apciLockOwner), Source = "UnlockApciDatabasesTask" } };
            }
            apciLockOwner = null;
            return new TaskResponse();
        }

        private TaskResponse GetStatus(GetStatusTask task)
        {
            List<ExecutionStateChange> history;
            if (task.RequestId == null || !requestHistory.TryGetValue(task.RequestId, out history))
            {
                return new GetStatusResponse { IsProductConnected = ProductOnAdapter, Error = Errors.UnknownRequest(task.RequestId) };
            }
            return new GetStatusResponse { IsProductConnected = ProductOnAdapter, StateHistory = history.ToList() };
        }

        private TaskResponse Cancel(CancelTask task)
        {
            // Requests run to completion one at a time, so a known request can no longer be cancelled.
            return new CancelResponse { Error = requestHistory.ContainsKey(task.RequestId) ? Errors.RequestCompleted(task.RequestId) : Errors.UnknownRequest(task.RequestId) };
        }

        private TaskResponse ApciInformation(ApciInformationTask task)
        {
            return new ApciInformationResponse
            {
                InstalledDatabases = description.Databases.Where(d => d.Variant == task.DatabaseVariant).Select(d => new DatabaseInformation { Type = d.Type, Version = d.Version, LastUpdate = d.LastUpdate }).ToList(),
                Libraries = description.Libraries,
            };
        }

        private TaskResponse ValidateApciPlusDatabaseLogin()
        {
            // The login the service holds (its configuration) must be the one the installed APCI+ database expects.
            var database = description.Databases.FirstOrDefault(d => d.Variant == DatabaseVariant.Apci);
            var login = ConfigurationManager.AppSettings["ApciPlusDatabasePassword"];
            return new ValidateApciPlusDatabaseLoginResponse { PasswordIsValid = database != null && !string.IsNullOrEmpty(database.Password) && database.Password == login };
        }

        // ---------------------------------------------------------------- parameters

        private IEnumerable<ParameterData> SelectParameters(ParameterFilter filter, NodeId node)
        {
            var parameters = ProductParameters;
            if (node != null)
            {
                parameters = parameters.Where(p => p.SourceNodes.Any(n => NodeData.SameNode(n.NodeId, node)));
            }

            var codes = filter as CodeParameterFilter;
            if (codes != null)
            {
                return parameters.Where(p => codes.Codes != null && codes.Codes.Contains(p.Code));
            }
            var pids = filter as Tea2PIDFilter;
            if (pids != null)
            {
                return parameters.Where(p => pids.Pids != null && pids.Pids.Contains(p.Code));
            }
            var groups = filter as GroupParameterFilter;
            if (groups != null)
            {
                return parameters.Where(p => groups.Groups != null && p.Groups.Intersect(groups.Groups).Any());
            }
            var groupType = filter as GroupTypeParameterFilter;
            if (groupType != null)
            {
                return parameters.Where(p => groupType.ExcludeGroups == null || !p.Groups.Intersect(groupType.ExcludeGroups).Any());
            }
            return parameters;
        }

        private TaskResponse ReadProductParameters(Request request, ReadProductParametersTask task)
        {
            var response = new ReadProductParametersResponse { Parameters = SelectParameters(task.ParameterFilter, null).Select(p => ToService(p, task.RetrieveValue, task.RetrieveMetadata)).ToList(), ParameterExceptions = new List<ParameterException>() };
            if (task.ReportMode == ReadProductParametersReportMode.Progressive && !string.IsNullOrEmpty(request.Id))
            {
                progressiveReads[request.Id] = response;
            }
            return response;
        }

        /// <summary>
        /// The parameters a progressive read (its request id) has read since it was last asked. The stand-in reads them
        /// all before the read's call returns: they are handed out at the first ask, with the read ended.
        /// </summary>
        private TaskResponse GetResult(GetResultTask task)
        {
            ReadProductParametersResponse read;
            if (task.RequestId == null || !progressiveReads.TryGetValue(task.RequestId, out read))
            {
                return new GetResultResponse { Error = Errors.UnknownRequest(task.RequestId) };
            }
            progressiveReads.Remove(task.RequestId);
            return new GetResultResponse { CurrentState = ExecutionState.Ended, DataResponse = new DataResponse { Id = task.RequestId, TaskResponseList = new List<TaskResponse> { read } } };
        }

        private static Parameter ToService(ParameterData p, bool value, bool metadata)
        {
            return new Parameter
            {
                Code = p.Code,
                Type = p.Type,
                Groups = p.Groups.Select(g => new ParameterGroup { Id = g, Description = p.GroupDescriptions[g] }).ToList(),
                GuiVisible = true,
                SourceNodes = p.SourceNodes.Select(n => n.NodeId).ToList(),
                ValueAsXml = value ? p.ValueAsXml : null,
                MetadataAsXml = metadata ? p.MetadataAsXml : null,
                GlobalDataAsXml = metadata ? p.GlobalDataAsXml : null,
            };
        }

        private TaskResponse WriteProductParameters(WriteProductParametersTask task)
        {
            var results = new List<ParameterResult>();
            foreach (var container in task.Parameters ?? new List<ParameterContainer>())
            {
                var parameter = ProductParameters.FirstOrDefault(p => p.Code == container.Code);
                if (parameter == null)
                {
                    results.Add(new ParameterResult { Code = container.Code, Error = Errors.UnknownParameter(container.Code) });
                    continue;
                }
                results.Add(new ParameterResult { Code = container.Code, Error = WriteError(parameter, container.Value) });
            }
            return new WriteProductParametersResponse { Results = results };
        }

        private TaskResponse WriteProductParameter(WriteProductParameterTask task)
        {
            var parameter = ProductParameters.FirstOrDefault(p => p.Code == task.Code);
            if (parameter == null)
            {
                return new WriteProductParameterResponse { Error = Errors.UnknownParameter(task.Code) };
            }
            return new WriteProductParameterResponse { Error = WriteError(parameter, task.ValueAsXml) };
        }

        /// <summary>Writes the value to the parameter; a value the parameter refuses is answered as a failed write (108).</summary>
        private static Error WriteError(ParameterData parameter, string valueXml)
        {
            var reason = parameter.Write(valueXml);
            return reason == null ? null : new Error { ErrorCode = 108, Description = reason, Source = "WriteProductParametersTask" };
        }

        // ---------------------------------------------------------------- units and faults

        private static TaskResponse ConvertUnit(ConvertUnitTask task)
        {
            string target = string.IsNullOrEmpty(task.TargetUnit) ? UnitConverter.Counterpart(task.CurrentUnit, task.TargetMeasurementSystem) : task.TargetUnit;
            var values = (task.Values ?? new double[0]).Select(v => Math.Round(UnitConverter.Convert(v, task.CurrentUnit, target), task.NumberOfDecimals)).ToArray();
            return new ConvertUnitResponse { NewUnit = target, NewNumberOfDecimals = task.NumberOfDecimals, Values = values };
        }

        private static IEnumerable<Fault> ToFaults(NodeData node)
        {
            foreach (var fault in node.Faults)
            {
                switch (node.NodeId is Tea2PlusNodeId ? "TEA2PLUS" : node.NodeId is J1587NodeId ? "J1587" : "J1939")
                {
                    case "TEA2PLUS":
                        yield return new Tea2PlusFault { DtcMappedStatus = (DtcMappedStatusEnum)Enum.Parse(typeof(DtcMappedStatusEnum), fault.Status, true) };
                        break;
                    case "J1587":
                        yield return new J1587Fault { FaultStatus = (DtcMappedStatusEnum)Enum.Parse(typeof(DtcMappedStatusEnum), fault.Status, true) };
                        break;
                    default:
                        yield return new J1939Fault { FaultStatus = (J1939FaultStatusType)Enum.Parse(typeof(J1939FaultStatusType), fault.Status, true) };
                        break;
                }
            }
        }
    }
}

/*
 * Builds the data shown for a diagnostic trouble code (DTC) read-out task and opens a dialog with
 * a code's freeze-frame values. Loading is deferred: LoadChildren swaps in a Lazy whose factory
 * fetches the read-out from the session repository, then turns each DTC into display rows and any
 * OBD block into one ObdInformation. Per DTC, captions, node captions, main software part numbers
 * and parameter captions come from batched lookups made once per load. Rows are matched to their
 * caption responses by their index in the DTC list. Tea2 freeze frames and Tea2Plus snapshots are
 * flattened, sorted, captioned and unit-converted into one FreezeFrameValue list.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data.SqlTypes;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Input;
    using global::SeldeVan.Waf.Common.ExtensionMethods;
    using Common.Util;
    using Common.Util.UnitConverters;
    using Repositories;
    using Baf.Ui.Common;
    using Baf.Utility.Tracing;
    using Common.Infrastructure;
    using global::SeldeVan.Waf.Common;
    using global::SeldeVan.Waf.Common.ValueRecord;
    using global::SeldeVan.Waf.Common.ValueRecord.Conversion;
    using global::SeldeVan.Waf.Services.Common;
    using ProductService.Services;
    using ProductService.Services.SystemTasks;
    using Proxies;
    using Utility;
    using Domain;
    using Properties;
    using Services;
    using Views;
    using Node = Services.Node;
    using Product = Services.Product;
    using ChassisId = global::SeldeVan.Waf.Common.ChassisId;
    using ScalarRecord = global::SeldeVan.Waf.Common.ValueRecord.ScalarRecord;

    internal class DtcReadOutViewViewModel : TaskBaseViewModel
    {
        private readonly ISessionInfoRepository sessionInfoRepository;
        private readonly Product product;
        private readonly INodeCaptionLookupFactory nodeCaptionLookupFactory;
        private readonly IProductServiceProxy productServiceProxy;
        private readonly IUserDataRepository userDataRepository;
        private readonly IMainSoftwarePartNumberLookupFactory mainSoftwarePartNumberLookupFactory;

        /// <summary>
        /// Starts as a Lazy that yields null, so a binding that reads DtcReadOutInformation before
        /// LoadChildren triggers no repository call.
        /// </summary>
        private Lazy<DtcReadOutInformation> lazyDtcReadOutInformation = new Lazy<DtcReadOutInformation>(delegate { return null; });

        public DtcReadOutViewViewModel(ISessionInfoRepository sessionInfoRepository, TaskData task, Product product, INodeCaptionLookupFactory nodeCaptionLookupFactory, IProductServiceProxy productServiceProxy, IUserDataRepository userDataRepository, IMainSoftwarePartNumberLookupFactory mainSoftwarePartNumberLookupFactory)
            : base(task)
        {
            this.sessionInfoRepository = sessionInfoRepository;
            this.product = product;
            this.nodeCaptionLookupFactory = nodeCaptionLookupFactory;
            this.productServiceProxy = productServiceProxy;
            this.userDataRepository = userDataRepository;
            this.mainSoftwarePartNumberLookupFactory = mainSoftwarePartNumberLookupFactory;
        }

        public DtcReadOutInformation DtcReadOutInformation
        {
            get { return this.lazyDtcReadOutInformation.Value; }
        }

        public ICommand DtcClickCommand
        {
            // A new DelegateCommand is made on every get, bound to DtcClick and enabled by
            // CanDtcClick.
            get { return new DelegateCommand(this.DtcClick, this.CanDtcClick); }
        }

        internal override void LoadChildren()
        {
            base.LoadChildren();
            // The Lazy is replaced, not reset, so the next read of DtcReadOutInformation runs
            // GetDtcReadOutInformation once; the property-changed event below makes bindings read
            // it again and so start that load.
            this.lazyDtcReadOutInformation = new Lazy<DtcReadOutInformation>(this.GetDtcReadOutInformation);
            this.RaisePropertyChanged(() => DtcReadOutInformation);
        }

        /// <summary>
        /// Runs inside the Lazy factory. On any exception it logs and returns whatever was built so
        /// far: null if the repository call failed, or a partly filled object if a later step
        /// threw. IsLoading is cleared in the finally block either way.
        /// </summary>
        private DtcReadOutInformation GetDtcReadOutInformation()
        {
            Tracer.TraceVerboseEntered();
            DtcReadOutInformation dtcReadOutInformation = null;

            try
            {
                DtcReadOut dtcReadOut = this.sessionInfoRepository.GetTaskDetailsDtcReadOut(this.TaskId);
                // An empty engine-hours string or exactly "0" is shown as "-"; any other value,
                // including "0.0", passes through unchanged.
                dtcReadOutInformation = new DtcReadOutInformation
                    {
                        EngineHours = string.IsNullOrEmpty(dtcReadOut.EngineHours) || dtcReadOut.EngineHours.Equals("0")
                                          ? "-"
                                          : dtcReadOut.EngineHours,
                        VehicleTime = dtcReadOut.MachineTime,
                        ReadOutTime = dtcReadOut.ReadOutTime,
                        DtcInformations = new Collection<DtcInformation>(),
                        ObdInformations = new Collection<ObdInformation>()
                    };

                this.VerboseLogDiagnosticTroubleCodes(dtcReadOut.DtcList);
                this.PopulateDtcInformation(dtcReadOut, dtcReadOutInformation.DtcInformations);
                this.PopulateObdInformation(dtcReadOut, dtcReadOutInformation.ObdInformations);

                // Removes rows that match on ECU name, status and description text, keeping the
                // first in list order; for example two identical codes reported at different
                // occurrence counts collapse into one row.
                var filteredDtcInfo = dtcReadOutInformation.DtcInformations.GroupBy(
                    d => new { d.EcuName, d.Status, d.Dtc })
                    .Select(d => d.First()).ToList();

                // OrderBy is stable, so rows of the same ECU keep their read-out order.
                dtcReadOutInformation.DtcInformations = new Collection<DtcInformation>(
                    filteredDtcInfo.OrderBy(x => x.EcuName).ToList());
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
            finally
            {
                this.IsLoading = false;
            }

            Tracer.TraceVerboseLeaving();
            return dtcReadOutInformation;
        }

        /// <summary>
        /// True only when the list holds a J1587 node "128" and also a J1939 node "0"; both the
        /// string value and the NodeId type must match, so a J1939 node "128" does not count.
        /// </summary>
        internal bool HasDtcItemsBothEngineProtocols(IList<Dtc> dtcItems)
        {
            // Check if there are DtcItems for both J1939 nodeId = "0" (eg. EmissionLevel US10) and
            // J1587 nodeId = "128" (SourceAddress Engine).

            bool hasBothEngineProtocols =
                dtcItems.Any(n => n.NodeId.ToStringOrDefault(string.Empty) == "128" && n.NodeId is J1587NodeId) &&
                dtcItems.Any(n => n.NodeId.ToStringOrDefault(string.Empty) == "0" && n.NodeId is J1939NodeId);

            Tracer.TraceVerbose("HasBothEngineProtocols (1587 & 1939): " + hasBothEngineProtocols.ToString());
            return hasBothEngineProtocols;
        }

        /// <summary>
        /// Writes a tab-separated table of every DTC only when the configured trace level is
        /// exactly 4; at any other level it returns at once without enumerating.
        /// </summary>
        private void VerboseLogDiagnosticTroubleCodes(IEnumerable<Dtc> diagnosticTroubleCodes)
        {
            if (Settings.Default.TraceLevel != 4)
            {
                return;
            }

            Tracer.TraceVerbose("{0}\t{1}\t{2}", "DtcIdentifier", "NodeId", "Type");
            foreach (Dtc dtc in diagnosticTroubleCodes)
            {
                Tracer.TraceVerbose("{0}\t{1}\t{2}", dtc.DtcIdentifier, dtc.NodeId, dtc.GetType());
            }
        }

        /// <summary>
        /// Builds every lookup once for the whole list, then converts each DTC in order. The loop
        /// index i is passed as the row's TempId and must equal the index used when the caption
        /// request was built, since GetDescription matches captions by that number.
        /// </summary>
        internal void PopulateDtcInformation(DtcReadOut dtcReadOut, Collection<DtcInformation> dtcInformations)
        {
            Tracer.TraceVerboseEntered();

            IDictionary<string, NodeId> nodeIdDictionary = this.GetNodeIdDictionary(dtcReadOut.DtcList);
            var productId = product.ProductId;
            // Despite its name this holds a ChassisId object, or null when the product has no id
            // or chassis id; the node caption factory receives it as is.
            var chassisIdString = (productId != null && productId.ChassisId != null) ? new ChassisId(productId.ChassisId.ToString()) : null;           

            IMainSoftwarePartNumberLookup mainSoftwarePartNumberLookup = this.GetMainSoftwarePartNumberLookup(dtcReadOut);
            // Captions are requested for every DTC, including ones MustFilterDtc later skips,
            // which keeps caption ids aligned with list positions.
            IList<DtcCaptions> dtcCaptionsList = this.GetDtcCaptions(dtcReadOut.DtcList, mainSoftwarePartNumberLookup);

            INodeCaptionLookup nodeCaptionLookup = this.nodeCaptionLookupFactory.Create(chassisIdString,
                                                                                  nodeIdDictionary.Values);
            IParameterCaptionLookup parameterCaptionLookup = this.GetParameterCaptionLookup(dtcReadOut.DtcList);
            MeasurementSystemType measurementSystemType = this.GetCurrentMeasurementSystemType();
            bool hasBothProtocols = this.HasDtcItemsBothEngineProtocols(dtcReadOut.DtcList);

            for (int i = 0; i < dtcReadOut.DtcList.Count; i++)
            {
                var dtc = dtcReadOut.DtcList[i];
                if (MustFilterDtc(hasBothProtocols, this.product, dtc))
                {
                    // Skipped DTCs still consume their index, so later rows keep TempId values
                    // equal to their list position and gaps appear in TempId.
                    continue;
                }
                dtcInformations.Add(this.ToDtcInformation(dtc, dtcReadOut, dtcCaptionsList, nodeIdDictionary,
                                                          nodeCaptionLookup, parameterCaptionLookup, 
                                                          measurementSystemType, i));
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Applies only when both engine protocols are present. For an emission level of exactly
        /// "US10" (case-sensitive) the J1587 node "128" codes are dropped; for any other level,
        /// including null, the J1939 node "0" codes are dropped instead. Example: a product at
        /// "US10" with both node kinds keeps only the J1939 engine codes.
        /// </summary>
        private bool MustFilterDtc(bool hasBothProtocols, Product product, Dtc dtc)
        {
            if (hasBothProtocols)
            {
                if (string.Equals(product.EmissionLevel, "US10"))
                {
                    if (dtc.NodeId.ToStringOrDefault(string.Empty) == "128" && dtc.NodeId is J1587NodeId)
                    {
                        return true;
                    }
                }
                else if (dtc.NodeId.ToStringOrDefault(string.Empty) == "0" && dtc.NodeId is J1939NodeId)
                {
                    return true;
                }
            }
            return false;
        }

        private MeasurementSystemType GetCurrentMeasurementSystemType()
        {
            string userUnitSystem = this.userDataRepository.GetUserUnitSystem(this.userDataRepository.GetCurrentUserId());
            // Only the exact string "US" selects US units; null, empty or any other value falls
            // back to SI.
            return userUnitSystem == "US" ? MeasurementSystemType.Us : MeasurementSystemType.Si;
        }

        /// <summary>
        /// Returns the node caption when the node id string is in the dictionary; otherwise the raw
        /// id string is returned, which is empty for a DTC without a node id because such ids are
        /// never added to the dictionary.
        /// </summary>
        private string GetEcuName(Dtc dtc, IDictionary<string, NodeId> nodeIdLookup, INodeCaptionLookup nodeCaptionLookup)
        {
            string nodeId = dtc.NodeId.ToStringOrDefault(string.Empty);
            if (nodeIdLookup.ContainsKey(nodeId))
            {
                var node = nodeIdLookup[dtc.NodeId.ToStringOrDefault(string.Empty)];
                nodeId = nodeCaptionLookup.LookUpNodeCaptionFor(node);
            }
            return nodeId;
        }

        private void ApplyFreezeFrames(DtcInformation dtcInformation, Dtc dtc, IParameterCaptionLookup parameterCaptionLookup)
        {
            // A DTC that is neither Tea2 nor Tea2Plus gets no values, but the freeze-frame text is
            // still refreshed for it.
            var tea2Dtc = dtc as Tea2Dtc;
            var tea2PlusDtc = dtc as Tea2PlusDtc;
            if (tea2Dtc != null)
            {
                ApplyTea2FreezeFrames(dtcInformation, tea2Dtc, parameterCaptionLookup);
            }
            else if (tea2PlusDtc != null)
            {
                ApplyTea2PlusSnapshots(dtcInformation, tea2PlusDtc, parameterCaptionLookup);
            }
            dtcInformation.RefreshFreezeFramesText();
        }

        /// <summary>
        /// Keys by the node id's string form and keeps the first NodeId seen for each; empty ids
        /// are skipped. Two NodeIds of different protocol types with the same string therefore
        /// share one entry, and the first one wins.
        /// </summary>
        private IDictionary<string, NodeId> GetNodeIdDictionary(IList<Dtc> dtcList)
        {
            var uniqueDtcs = new Dictionary<string, NodeId>();
            foreach (var dtc in dtcList)
            {
                string nodeId = dtc.NodeId.ToStringOrDefault(string.Empty);
                if (!string.IsNullOrEmpty(nodeId) && !uniqueDtcs.ContainsKey(nodeId))
                {
                    uniqueDtcs.Add(nodeId, dtc.NodeId);
                }
            }
            return uniqueDtcs;
        }

        private IMainSoftwarePartNumberLookup GetMainSoftwarePartNumberLookup(DtcReadOut dtcReadOut)
        {
            // Starts with a lookup built over no nodes, which is what is returned when there are
            // no Tea2Plus codes or when fetching the nodes fails.
            IMainSoftwarePartNumberLookup mainSoftwarePartNumberLookup = this.mainSoftwarePartNumberLookupFactory.Create(new Node[0]);
            try
            {
                bool hasTea2Plus = dtcReadOut.DtcList.Any(x => x is Tea2PlusDtc);
                if (hasTea2Plus)
                {
                    // Nodes are fetched by SessionId, while the read-out itself is fetched by
                    // TaskId; a null result is treated as an empty list.
                    var nodeList = this.sessionInfoRepository.GetTaskDetailsNodes(this.SessionId) ??
                                   new List<Node>();
                    mainSoftwarePartNumberLookup = this.mainSoftwarePartNumberLookupFactory.Create(nodeList);
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex, "Failed to retrieve session nodes.");
            }
            return mainSoftwarePartNumberLookup;
        }

        /// <summary>
        /// Sends one GetParameterCaptionsTask per DTC that has parameter codes, all in a single
        /// batched request. With no such DTCs, or on any failure, it returns
        /// ParameterCaptionLookup.Empty so callers never receive null.
        /// </summary>
        private IParameterCaptionLookup GetParameterCaptionLookup(IList<Dtc> diagnosticTroubleCodes)
        {
            IParameterCaptionLookup parameterCaptionLookup = ParameterCaptionLookup.Empty;
            try
            {
                // Guards against a null DTC list so the Select below can run.
                diagnosticTroubleCodes = diagnosticTroubleCodes ?? new Dtc[0];
                var getParameterCaptionsTasks = diagnosticTroubleCodes.Select(this.CreateParameterCaptionsTask)
                                                                      .Where(x => x != null)
                                                                      .ToList();

                if (getParameterCaptionsTasks.Count > 0)
                {
                    var paramCaptionsResponseList =
                        this.productServiceProxy.ExecuteSystemRequest<GetParameterCaptionsTask, GetParameterCaptionsResponse>(
                            getParameterCaptionsTasks);

                    parameterCaptionLookup = new ParameterCaptionLookup(paramCaptionsResponseList);
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex, "Failed to retrieve parameter metadata.");
            }
            return parameterCaptionLookup;
        }

        /// <summary>
        /// Returns null for a DTC with no parameter codes so it is filtered out of the batch; each
        /// task gets a fresh GUID as its Id.
        /// </summary>
        private GetParameterCaptionsTask CreateParameterCaptionsTask(Dtc dtc)
        {
            var parameterCodes = GetParameterCodes(dtc);
            if (parameterCodes.Count == 0)
            {
                return null;
            }

            return new GetParameterCaptionsTask
            {
                Id = Guid.NewGuid().ToString(),
                CodeList = parameterCodes.ToList()
            };
        }

        /// <summary>
        /// Collects distinct parameter codes: from each Tea2 freeze frame, or from every value of
        /// every Tea2Plus snapshot. Null collections count as empty, and other DTC types yield an
        /// empty list.
        /// </summary>
        private static IList<string> GetParameterCodes(Dtc dtc)
        {
            var tea2Dtc = dtc as Tea2Dtc;
            if (tea2Dtc != null)
            {
                return (tea2Dtc.FreezeFrames ?? Enumerable.Empty<FreezeFrameDtc>()).Select(freezeFrame => freezeFrame.ParameterCode).Distinct().ToList();
            }

            var tea2PlusDtc = dtc as Tea2PlusDtc;
            if (tea2PlusDtc != null)
            {
                return (tea2PlusDtc.Snapshots ?? Enumerable.Empty<Snapshot>()).SelectMany(snapshot => snapshot.ParameterValues ?? Enumerable.Empty<SnapshotParameterValue>())
                                  .Select(value => value.ParameterCode).Distinct().ToList();
            }

            return new string[0];
        }

        /// <summary>
        /// Builds one display row. Missing first or last occurrence dates become
        /// SqlDateTime.MinValue (1 January 1753) rather than DateTime.MinValue, and a missing
        /// occurrence count becomes 0. Only Tea2 codes carry ObdRemainingDays.
        /// </summary>
        private DtcInformation ToDtcInformation(Dtc dtc, DtcReadOut dtcReadOut, IList<DtcCaptions> dtcCaptionsList,
                                                IDictionary<string, NodeId> nodeIdLookup,
                                                INodeCaptionLookup nodeCaptionLookup,
                                                IParameterCaptionLookup parameterCaptionLookup,
                                                MeasurementSystemType measurementSystemType, int tempId)
        {
            var tea2Dtc = dtc as Tea2Dtc;
            var dtcInformation = new DtcInformation
                {
                    TempId = tempId,
                    EcuName = this.GetEcuName(dtc, nodeIdLookup, nodeCaptionLookup),
                    Dtc = this.GetDescription(dtcCaptionsList, dtc, tempId),
                    FirstOccurrence = dtc.FirstOccurrence ?? SqlDateTime.MinValue.Value,
                    Status = dtc.Status,
                    LastOccurrence = dtc.LastOccurrence ?? SqlDateTime.MinValue.Value,
                    ObdRemainingDays = (tea2Dtc == null) ? null : tea2Dtc.ObdRemainingDays,
                    OccurrenceCount = dtc.OccurrenceCount ?? 0,
                    ReadOutTime = dtcReadOut.ReadOutTime,
                    FreezeFrameValues = new Collection<FreezeFrameValue>()
                };

            this.ApplyFreezeFrames(dtcInformation, dtc, parameterCaptionLookup);

            // Metadata is fetched before units are converted, and both steps run only when the row
            // has freeze-frame values, avoiding service calls for rows without them.
            if (dtcInformation.FreezeFrameValues.Count > 0)
            {
                var freezeFrameMetadata = new Common.Util.ParametersMetadatas.FreezeFrameMetadata(this.productServiceProxy);
                freezeFrameMetadata.GetParametersMetadata(dtcInformation.FreezeFrameValues);
                var uc = new FreezeFrameUnitConverter(this.productServiceProxy, this.userDataRepository);
                uc.ConvertUnits(dtcInformation.FreezeFrameValues, measurementSystemType);
            }

            return dtcInformation;
        }

        private string GetDescription(IList<DtcCaptions> dtcCaptionsList, Dtc dtc, int tempId)
        {
            // Falls back to an empty DtcCaptions when the caption request failed or returned no
            // entry for this index, so the description is still built with blank captions.
            var dtcCaptions = dtcCaptionsList.SingleOrDefault(c => c.Id == tempId.ToString()) ?? new DtcCaptions();

            var tea2Dtc = dtc as Tea2Dtc;
            if (tea2Dtc != null)
            {
                return GetTea2Description(tea2Dtc, dtcCaptions);
            }

            var tea2PlusDtc = dtc as Tea2PlusDtc;
            if (tea2PlusDtc != null)
            {
                return GetTea2PlusDescription(tea2PlusDtc, dtcCaptions);
            }

            return string.Empty;
        }

        /// <summary>
        /// For J1939 nodes the format is "SPN &lt;component&gt;: &lt;caption&gt;, FMI &lt;type&gt;"
        /// plus ": &lt;failure caption&gt;" when one exists; for example component 100, caption
        /// "X", type 3 and no failure caption give "SPN 100: X, FMI 3". Other nodes are prefixed
        /// with the diagnostic object type and may end with ", DiagInfo &lt;info&gt;".
        /// </summary>
        private string GetTea2Description(Tea2Dtc tea2Dtc, DtcCaptions dtcCaptions)
        {
            var noDiagInfo = string.IsNullOrEmpty(tea2Dtc.DiagnosticInfo);
            if (tea2Dtc.NodeId is J1939NodeId)
            {
                return string.Format("SPN {0}: {1}, FMI {2}{3}",
                                     tea2Dtc.FailureComponent, dtcCaptions.Caption,
                                     tea2Dtc.FailureType,
                                     string.IsNullOrEmpty(dtcCaptions.FailureTypeCaption) ? string.Empty : ": " + dtcCaptions.FailureTypeCaption);
            }
            else
            {
                // The ", DiagInfo " label appears only when DiagnosticInfo is non-empty; when it
                // is empty, the {6} slot adds nothing.
                return string.Format("{0} {1}: {2}, FMI {3}{4}{5}{6}",
                     tea2Dtc.DiagnosticObjectType, tea2Dtc.FailureComponent, dtcCaptions.Caption,
                     tea2Dtc.FailureType,
                     string.IsNullOrEmpty(dtcCaptions.FailureTypeCaption) ? string.Empty : ": " + dtcCaptions.FailureTypeCaption,
                     noDiagInfo ? string.Empty : ", DiagInfo ",
                     tea2Dtc.DiagnosticInfo);
            }
        }

        /// <summary>
        /// Joins the display value with the failure type as two-digit uppercase hex, then adds ": "
        /// when any caption exists and ", " only when both exist. Example: "P0100" with type 17,
        /// caption "A" and failure caption "B" gives "P010011: A, B"; with only "B" it gives
        /// "P010011: B".
        /// </summary>
        private string GetTea2PlusDescription(Tea2PlusDtc tea2PlusDtc, DtcCaptions dtcCaptions)
        {
            bool noCaption = string.IsNullOrEmpty(dtcCaptions.Caption);
            bool noFailureTypeCaption = string.IsNullOrEmpty(dtcCaptions.FailureTypeCaption);
            return string.Format(
                "{0}{1:X2}{2}{3}{4}{5}",
                tea2PlusDtc.DtcDisplayValue, tea2PlusDtc.FailureType,
                (noCaption && noFailureTypeCaption) ? string.Empty : ": ",
                dtcCaptions.Caption, ((noCaption == false) && (noFailureTypeCaption == false)) ? ", " : string.Empty,
                dtcCaptions.FailureTypeCaption);
        }

        /// <summary>
        /// Sends one task holding all DTCs and reads only the first response. An empty list skips
        /// the call; on failure an empty list is returned and every row falls back to blank
        /// captions.
        /// </summary>
        private IList<DtcCaptions> GetDtcCaptions(IList<Dtc> dtcList,
                                                          IMainSoftwarePartNumberLookup mainSoftwarePartNumberLookup)
        {
            try
            {
                if (dtcList.Count > 0)
                {
                    var getDtcCaptionsTasks = new List<GetDtcCaptionsTask> {this.CreateGetDtcCaptionsTask(dtcList, mainSoftwarePartNumberLookup)};
                    var dtcCaptionsResponseList =
                        this.productServiceProxy.ExecuteSystemRequest
                        <GetDtcCaptionsTask, GetDtcCaptionsResponse>(getDtcCaptionsTasks);
                    return dtcCaptionsResponseList[0].DtcCaptionsList;
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex, "Failed to retrieve failure information.");
            }
            return new List<DtcCaptions>();
        }

        private GetDtcCaptionsTask CreateGetDtcCaptionsTask(IList<Dtc> dtcList, IMainSoftwarePartNumberLookup mainSoftwarePartNumberLookup)
        {
            // The index is incremented inside Select for every DTC, including those whose caption
            // info is null and filtered out by Where, so each Id equals the DTC's position in
            // dtcList. The single ToList makes that counter run exactly once.
            int index = 0;
            var getDtcCaptionsTask = new GetDtcCaptionsTask
                {
                    DtcCaptionInfoList = dtcList
                                         .Select(dtc => this.CreateDtcCaptionInfo(dtc, mainSoftwarePartNumberLookup, index++))
                                         .Where(x => x != null).ToList()
                };
            return getDtcCaptionsTask;
        }

        /// <summary>
        /// Only Tea2 and Tea2Plus codes produce caption info; any other type returns null and is
        /// dropped from the request.
        /// </summary>
        private DtcCaptionInfo CreateDtcCaptionInfo(Dtc dtc, IMainSoftwarePartNumberLookup mainSoftwarePartNumberLookup, int tempId)
        {
            var tea2Dtc = dtc as Tea2Dtc;
            if (tea2Dtc != null)
            {
                return this.CreateTea2DtcCaptionInfo(tea2Dtc, tempId);
            }

            var tea2PlusDtc = dtc as Tea2PlusDtc;
            if (tea2PlusDtc != null)
            {
                return CreateTea2PlusDtcCaptionInfo(tea2PlusDtc, mainSoftwarePartNumberLookup, tempId);
            }

            return null;
        }

        private DtcCaptionInfo CreateTea2DtcCaptionInfo(Tea2Dtc dtc, int tempId)
        {
            Tea2ParameterIdType tea2ParameterIdType;
            // Case-insensitive parse of the diagnostic object type name; if it fails, the result
            // is ignored and the enum's default value is sent.
            Enum.TryParse(dtc.DiagnosticObjectType.ToString(), true, out tea2ParameterIdType);
            return new DtcCaptionInfo
                {
                    Id = tempId.ToString(),
                    NodeId = dtc.NodeId,
                    DtcIdentifier = new Tea2DtcIdentifier
                        {
                            FaultIdentifier = dtc.FailureComponent ?? 0,
                            FaultIdentifierType = tea2ParameterIdType,
                            FaultType = (byte) (dtc.FailureType ?? 0),
                            ReadinessType = ReadinessType.None
                        }
                };
        }

        private DtcCaptionInfo CreateTea2PlusDtcCaptionInfo(Tea2PlusDtc dtc, IMainSoftwarePartNumberLookup mainSoftwarePartNumberLookup, int tempId)
        {
            return new DtcCaptionInfo
                {
                    Id = tempId.ToString(),
                    NodeId = dtc.NodeId,
                    Msw = mainSoftwarePartNumberLookup.LookUpMainSoftwarePartNumberFor(dtc.NodeId),
                    DtcIdentifier = new Tea2PlusDtcIdentifier
                        {
                            Doid = dtc.DiagnosticObjectId,
                            FailureTypeByte = (byte) (dtc.FailureType ?? 0)
                        }
                };
        }

        /// <summary>
        /// Pairs every value with its freeze frame, then sorts by the frame's parameter code using
        /// the culture-aware CompareTo below. OrderBy is stable, so samples of one code keep their
        /// original order.
        /// </summary>
        private void ApplyTea2FreezeFrames(DtcInformation dtcInformation, Tea2Dtc dtc, IParameterCaptionLookup parameterCaptionLookup)
        {
            IEnumerable<FreezeFrameDtc> freezeFrames = dtc.FreezeFrames ?? Enumerable.Empty<FreezeFrameDtc>();
            IEnumerable<Tea2FreezeFrameValueFlat> values = freezeFrames.SelectMany(
                    ff => (ff.Values ?? Enumerable.Empty<FreezeFrameDtcValue>()).Select(v => new Tea2FreezeFrameValueFlat(ff, v)))
                .OrderBy(flat => flat);

            dtcInformation.FreezeFrameValues.AddRange(values.Select(flat => ConvertToFreezeFrameValue(flat, parameterCaptionLookup)).ToList());
        }

        /// <summary>
        /// Parameter code, unit and sample time come from the freeze frame and its value; the
        /// number is formatted in the current UI culture.
        /// </summary>
        private static FreezeFrameValue ConvertToFreezeFrameValue(Tea2FreezeFrameValueFlat flat, IParameterCaptionLookup parameterCaptionLookup)
        {
            return new FreezeFrameValue
                {
                    ParameterCode = flat.FreezeFrame.ParameterCode,
                    ParameterName = parameterCaptionLookup.LookUpParameterCaptionFor(flat.FreezeFrame.ParameterCode),
                    Unit = flat.FreezeFrame.Unit,
                    Time = flat.Value.SampleTime,
                    Value = flat.Value.Value.ToString(CultureInfo.CurrentCulture)
                };
        }

        /// <summary>
        /// Flattens every snapshot's parameter values and sorts them by snapshot record number
        /// first, then by parameter code.
        /// </summary>
        private void ApplyTea2PlusSnapshots(DtcInformation dtcInformation, Tea2PlusDtc dtc, IParameterCaptionLookup parameterCaptionLookup)
        {
            IEnumerable<Snapshot> snapshots = dtc.Snapshots ?? Enumerable.Empty<Snapshot>();
            IEnumerable<Tea2PlusSnapshotValueFlat> values = snapshots.SelectMany(
                    ss => (ss.ParameterValues ?? Enumerable.Empty<SnapshotParameterValue>()).Select(v => new Tea2PlusSnapshotValueFlat(ss, v)))
                .OrderBy(flat => flat);

            dtcInformation.FreezeFrameValues.AddRange(values.Select(flat => ConvertToFreezeFrameValue(flat, parameterCaptionLookup)).ToList());
        }

        /// <summary>
        /// Each snapshot value is XML parsed into a value record. A scalar record supplies the unit
        /// and a culture-formatted number; any other record type is shown via ToString with an
        /// empty unit. Snapshots carry no sample time, so Time is 0.
        /// </summary>
        private static FreezeFrameValue ConvertToFreezeFrameValue(Tea2PlusSnapshotValueFlat flat, IParameterCaptionLookup parameterCaptionLookup)
        {
            var valueRecord = ValueRecordConverter.FromXml(flat.Value.Value);
            var scalarRecord = valueRecord as ScalarRecord;
            var unit = (scalarRecord != null) ? scalarRecord.Unit : string.Empty;
            var value = (scalarRecord != null)
                            ? scalarRecord.Value.ToString(CultureInfo.CurrentCulture)
                            : valueRecord.ToString();
            return new FreezeFrameValue
                {
                    ParameterCode = flat.Value.ParameterCode,
                    ParameterName = parameterCaptionLookup.LookUpParameterCaptionFor(flat.Value.ParameterCode),
                    Unit = unit,
                    Time = 0,
                    Value = value
                };
        }

        /// <summary>
        /// Adds at most one entry; a read-out without OBD data leaves the collection empty.
        /// </summary>
        internal void PopulateObdInformation(DtcReadOut dtcReadOut, Collection<ObdInformation> obdInformations)
        {
            Tracer.TraceVerboseEntered();

            if (dtcReadOut.Obd == null)
            {
                Tracer.TraceVerboseLeaving("Obd is null.");
                return;
            }

            obdInformations.Add(this.ToObdInformation(dtcReadOut.Obd));
            Tracer.TraceVerboseLeaving();   
        }

        private ObdInformation ToObdInformation(Obd obd)
        {
            var obdInformation = new ObdInformation
            {
                DistanceCleared = obd.DistanceCleared,
                DistanceTravelled = obd.DistanceTravelled,
                EngineRunningTime = obd.EngineRunningTime,
                SupportLevel = obd.SupportLevel,
                TimeCleared = obd.TimeCleared,
                WarmUpsCleared = obd.WarmUpsCleared,
                ObdDataItems = new Collection<ObdDataItem>()
            };

            // Monitors from all nodes are merged in node order into one list; null node or monitor
            // collections are treated as empty.
            var nodes = obd.Nodes ?? Enumerable.Empty<NodeObd>();
            var monitors = nodes.SelectMany(node => node.Monitors ?? Enumerable.Empty<Monitor>());
            obdInformation.ObdDataItems.AddRange(
                monitors.Select(monitor => new ObdDataItem
                {
                    Availability = monitor.Readiness,
                    IsContinuous = monitor.IsContinuous,
                    Monitor = monitor.Caption,
                    Status = monitor.Status.ToString()
                }).ToList());

            return obdInformation;
        }

        /// <summary>
        /// Enables the click command only for a DtcInformation that has at least one freeze-frame
        /// value; any other parameter, including null, disables it.
        /// </summary>
        public bool CanDtcClick(object parameter)
        {
            var dtcInformation = parameter as DtcInformation;
            return dtcInformation != null && dtcInformation.FreezeFrameValues != null && dtcInformation.FreezeFrameValues.Any();
        }

        public void DtcClick(object parameter)
        {
            var dtcInformation = parameter as DtcInformation;
            var view = DependencyInjection.Resolve<IFreezeFramesDialogView>();
            // The clicked row is registered in the container before the dialog view model is
            // resolved, so the view model can receive it; reversing these steps would give it the
            // previously registered row.
            DependencyInjection.RegisterInstance<DtcInformation>(dtcInformation);
            view.DataContext = DependencyInjection.Resolve<FreezeFramesDialogViewViewModel>();
            // Blocks until the modal dialog closes.
            view.ShowDialog();
        }

        /// <summary>
        /// Couples a Tea2 freeze frame with one of its values so the values can be sorted; the
        /// order is culture-aware by parameter code only.
        /// </summary>
        private class Tea2FreezeFrameValueFlat : IComparable<Tea2FreezeFrameValueFlat>
        {
            public Tea2FreezeFrameValueFlat(FreezeFrameDtc freezeFrame, FreezeFrameDtcValue value)
            {
                this.FreezeFrame = freezeFrame;
                this.Value = value;
            }

            public FreezeFrameDtc FreezeFrame { get; private set; }

            public FreezeFrameDtcValue Value { get; private set; }

            public int CompareTo(Tea2FreezeFrameValueFlat other)
            {
                return StringComparer.CurrentCulture.Compare(this.FreezeFrame.ParameterCode, other.FreezeFrame.ParameterCode);
            }
        }

        /// <summary>
        /// Couples a Tea2Plus snapshot with one of its values; the order is by numeric record
        /// number, then by culture-aware parameter code.
        /// </summary>
        private class Tea2PlusSnapshotValueFlat : IComparable<Tea2PlusSnapshotValueFlat>
        {
            public Tea2PlusSnapshotValueFlat(Snapshot snapshot, SnapshotParameterValue value)
            {
                this.Snapshot = snapshot;
                this.Value = value;
            }

            private Snapshot Snapshot { get; set; }

            public SnapshotParameterValue Value { get; private set; }

            /// <summary>
            /// Parses the snapshot's record number with invariant culture and any number style; an
            /// unparseable or null value counts as 0, so it sorts before positive record numbers.
            /// </summary>
            private int RecordNumber
            {
                get
                {
                    int recordNumber;
                    if (!int.TryParse(this.Snapshot.RecordNumber, NumberStyles.Any, CultureInfo.InvariantCulture, out recordNumber))
                    {
                        return 0;
                    }
                    return recordNumber;
                }
            }

            public int CompareTo(Tea2PlusSnapshotValueFlat other)
            {
                // Numeric comparison means record "10" sorts after "9", unlike a string
                // comparison.
                int c = Comparer<int>.Default.Compare(this.RecordNumber, other.RecordNumber);
                if (c != 0)
                {
                    return c;
                }

                return StringComparer.CurrentCulture.Compare(this.Value.ParameterCode, other.Value.ParameterCode);
            }
        }
    }
}

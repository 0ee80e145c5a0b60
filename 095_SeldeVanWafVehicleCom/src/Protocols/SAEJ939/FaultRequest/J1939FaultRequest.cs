/*
 * Reads diagnostic trouble codes from one J1939 node, or from every node of a vehicle, and returns
 * them with each node's lamp states. ExecuteFaultResults walks the nodes and calls RequestDtc for
 * each. RequestDtc first fetches the regulated DTC counts (DM29), then requests up to seven DTC
 * categories. For each category, RequestNACK and its per-address cache decide whether the node has
 * refused that PGN, and the counts decide whether any codes exist at all. ParseDtcData turns each
 * response into faults. Progress and completion are reported through events, either on the
 * caller's thread or on a worker thread started by ExecuteAsync.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.VehicleCom.Commands;
using SeldeVan.Waf.VehicleCom.Common.Enums;
using SeldeVan.Waf.VehicleCom.Common.Error;
using SeldeVan.Waf.VehicleCom.DataSource;
using SeldeVan.Waf.VehicleCom.Entities;
using SeldeVan.Waf.VehicleCom.Properties;
using SeldeVan.Waf.VehicleCom.Protocols.SAEJ939.Results;
using SeldeVan.Waf.VehicleCom.Results;
using SeldeVan.Waf.VehicleCom.SaeJ1939;
using SeldeVan.Waf.VehicleCom.SaeJ1939.Faults;
using SeldeVan.Waf.VehicleCom.SaeJ1939.Lamps;
using SeldeVan.Waf.VehicleCom.SaeJ1939.Requests;

namespace SeldeVan.Waf.VehicleCom.Protocols.SAEJ939.FaultRequest
{
    internal class J1939FaultRequest : IFaultRequest, ICommand, IVehicleFaultRequest
    {
        /// <summary>
        /// Starts empty. Only the first entry is used, and only to look up FMI and SPN captions; it
        /// must be a J1939DataSource, or the cast in ParseDtcData throws and that message yields no
        /// faults.
        /// </summary>
        public IList<IDataSource> DataSources { get; private set; }
        public J1939Node Node { get; set; }
        public IVehicle Vehicle { get; set; }

        private readonly IConnection connection;
        /// <summary>
        /// Reads return the connection given to the constructor. ExecuteFaultResults only checks it
        /// for null, and returns an empty result when it is null.
        /// </summary>
        public IConnection Connection
        {
            get { return connection; }
            set
            {
            }
        }

        /// <summary>
        /// Injected, so it can outlive this request. Acknowledge results stored by RequestNACK stay
        /// there for later requests that share the same cache.
        /// </summary>
        private readonly IJ1939AcknowledgeCache acknowledgeCache;
        public IFaultFilter Filter { get; set; }
        private J1939FaultRequestProperties faultProperties;
        /// <summary>
        /// The setter casts the value to J1939FaultRequestProperties and keeps a new instance
        /// holding its flags. Any other type throws InvalidCastException. This must be set before
        /// Execute, because RequestDtc reads the flags without a null check; a missing value ends
        /// up in the error result built by ExecuteFaultResults.
        /// </summary>
        public IFaultProperties Properties
        {
            get { return faultProperties; }
            set { faultProperties = new J1939FaultRequestProperties(((J1939FaultRequestProperties)value).Flags); }
        }

        public int Priority { get; set; }
        /// <summary>
        /// The timeout passed to every RequestPgn call, including the acknowledge probes. A single
        /// node can therefore wait for several of these timeouts in one run.
        /// </summary>
        public int FaultDetectionTimeMs { get; set; }

        #region Asynchronous Operations
        public event EventHandler<FaultRequestAsyncCompletedArgs> AsyncOpCompleted;
        public event EventHandler<FaultRequestProgressChangedArgs> ProgressChanged;
        #endregion

        private readonly IJ1939Engine j1939Engine;
        private Thread threadExecuter;
        /// <summary>
        /// progress counts finished category steps across all nodes in the current run; progressEnd
        /// is the total expected. IncrementProgress turns their ratio into a percentage.
        /// </summary>
        private double progressEnd;
        private double progress;

        /// <summary>
        /// Lamp states keyed by the address that was requested, filled from DM1 responses. It is
        /// cleared at the start of each run and copied into the result.
        /// </summary>
        private readonly Dictionary<byte, J1939Lamps> lamps = new Dictionary<byte, J1939Lamps>();

        /// <summary>
        /// Must equal the number of IncrementProgress calls inside RequestDtc, which is seven, so
        /// that the last node ends at exactly 100 percent.
        /// </summary>
        private const double NumberOfProgressStepsPerNode = 7;
        /// <summary>
        /// Compared against the 19-bit value built in ParseDtcData. A match, like a zero value,
        /// means the 8-byte message carries no DTC.
        /// </summary>
        private const int ZeroDtcsGrandfathered = 524287;

        /// <summary>
        /// Constructor for J1939FaultRequest.
        /// </summary>
        /// <param name="connection">This object is an abstraction over the channel</param>
        /// <param name="acknowledgeCache"> </param>
        /// <param name="j1939Engine"> </param>
        public J1939FaultRequest(IConnection connection, IJ1939AcknowledgeCache acknowledgeCache, IJ1939Engine j1939Engine)
        {
            DataSources = new List<IDataSource>();
            Tracer.TraceVerboseEntered();

            this.connection = connection;
            this.acknowledgeCache = acknowledgeCache;
            FaultDetectionTimeMs = Settings.Default.J1939FaultRequest_DefaultFaultDetectionTimeoutMs;
            this.j1939Engine = j1939Engine;
            // The injected engine is changed here. Every later request through it uses this client
            // address and block timeout.
            this.j1939Engine.ClientAddress = J1939Definitions.SA_DIAGNOSTIC_TOOL_1;
            this.j1939Engine.BlockTimeout = J1939Definitions.DEFAULT_BLOCK_TIMEOUT;

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Perform a synchronous Fault operation.
        /// </summary>
        private IFaultResults ExecuteFaultResults()
        {
            Tracer.TraceVerboseEntered();

            // Starts as an empty result, so the early return for a missing connection hands back a
            // valid object with no faults.
            J1939FaultResults faultResults = new J1939FaultResults(null);

            List<J1939Fault> j1939FaultList = new List<J1939Fault>();
            progress = 0;
            lamps.Clear();

            try
            {
                if (connection == null)
                {
                    // An empty fault result will be returned
                    if (AsyncOpCompleted != null)
                    {
                        // The event is raised even on this early exit, so an asynchronous caller
                        // still learns that the run finished.
                        AsyncOpCompleted(this, new FaultRequestAsyncCompletedArgs(faultResults, null, false, null));
                    }
                    return faultResults;
                }

                // With no Node set, the global address is used. Responses from any node then land
                // under one address.
                byte nodeAddress = Node != null ? Node.Mid : J1939Definitions.DA_GLOBAL_ADDRESS;

                int numberOfNodes;
                if (Vehicle != null && Vehicle.Nodes.Count > 0)
                {
                    numberOfNodes = Vehicle.Nodes.Count;
                }
                else
                {
                    numberOfNodes = 1;
                }

                // For example, three nodes give 21 steps; after the first step IncrementProgress
                // reports 100*1/21, which is 4 percent after truncation.
                progressEnd = numberOfNodes * NumberOfProgressStepsPerNode;

                if (Vehicle != null && Vehicle.Nodes.Count > 0)
                {
                    foreach (var vehicleNode in Vehicle.Nodes)
                    {
                        // Every vehicle node must be a J1939Node. Any other type throws
                        // InvalidCastException, which the catch below turns into an error result.
                        var node = (J1939Node) vehicleNode;
                        j1939FaultList.AddRange(RequestDtc(node.Mid));
                    }
                }
                else
                {
                    j1939FaultList.AddRange(RequestDtc(nodeAddress));
                }

                foreach (var f in j1939FaultList)
                {
                    Tracer.TraceVerbose("Mid={0}, Caption={1}, FaultId={2}, Counter={3}", f.NodeId.Mid, f.Caption,
                                        f.FaultId, f.Counter);
                }

                // The lamp dictionary is copied, so the lamps.Clear call in a later run cannot
                // change a result already returned. Faults from different nodes are only
                // concatenated here; duplicates are removed per node inside RequestDtc.
                faultResults = new J1939FaultResults(j1939FaultList, new Dictionary<byte, J1939Lamps>(lamps));
                var args = new FaultRequestAsyncCompletedArgs(faultResults, null, false, null);
                if (AsyncOpCompleted != null)
                {
                    AsyncOpCompleted(this, args);
                }
            }
            catch (Exception e)
            {
                // On failure the result holds the wrapped exception, while the event receives a
                // null result and the raw exception. Handlers must check the error before using
                // the result.
                faultResults = new J1939FaultResults(null, new List<FaultException> { new FaultException(null, e) });
                FaultRequestAsyncCompletedArgs args = new FaultRequestAsyncCompletedArgs(null, e, false, null);
                if (AsyncOpCompleted != null)
                {
                    AsyncOpCompleted(this, args);
                }
            }
            Tracer.TraceVerboseLeaving();
            return faultResults;
        }

        private void IncrementProgress(List<J1939Fault> j1939FaultList)
        {
            progress++;
            // Min caps the value at 100. The cast truncates, so 7 of 14 steps gives 50 and 1 of 14
            // gives 7.
            int newProgress = (int)Math.Min(100, 100 * progress / progressEnd);
            ReportProgress(j1939FaultList, newProgress);
        }

        private void ReportProgress(List<J1939Fault> faultList, int progress)
        {
            Tracer.TraceVerboseEntered();
            if (ProgressChanged != null)
            {
                // Listeners receive the faults gathered so far for the current node only, not the
                // running total across nodes.
                IList<IFault> j1939FaultList = faultList.ConvertAll(f => (IFault)f);
                FaultRequestProgressChangedArgs args = new FaultRequestProgressChangedArgs(j1939FaultList, progress, null);
                ProgressChanged(this, args);
            }
            Tracer.TraceVerboseLeaving();
        }

        private List<J1939Fault> RequestDtc(byte nodeAddress)
        {
            Tracer.TraceVerboseEntered();
            var messages = new List<IJ1939Message>();
            var faultList = new List<J1939Fault>();

            /* Get the RegulatedDtcCounts and Request */
            IJ1939Message regulatedDtcCounts = null;
            // DM29 is requested only when the node has not refused it. If it is skipped or gets no
            // answer, regulatedDtcCounts stays null, and HasFaults then lets every later category
            // be requested.
            J1939Acknowledge nack = RequestNACK(nodeAddress, J1939Definitions.PGN_DM29);
            if (nack != J1939Acknowledge.NACK)
            {
                messages.Clear();
                messages.AddRange(j1939Engine.RequestPgn(nodeAddress, nodeAddress, J1939Definitions.PGN_DM29, J1939Definitions.DM_DEFAULT_PRIO, FaultDetectionTimeMs, false));
                if (messages.Any())
                {
                    regulatedDtcCounts = messages[0];
                }
            }

            /* Active DTC */
            if (faultProperties.HasFlag(J1939FaultProperties.Active))
            {
                messages.Clear();
                // DM1 skips both the acknowledge probe and the counts check and is requested
                // whenever the Active flag is set. It is also the only source of lamp data.
                messages.AddRange(j1939Engine.RequestPgn(nodeAddress, nodeAddress, J1939Definitions.PGN_DM1, J1939Definitions.DM_DEFAULT_PRIO,
                                                         FaultDetectionTimeMs, false));
                foreach (var message in messages)
                {
                    var j1939Msg = (J1939Message) message;
                    faultList.AddRange(ParseDtcData(j1939Msg));
                    if (j1939Msg.Response != null)
                    {
                        // Keyed by the requested address. With the global address, several nodes'
                        // DM1 replies overwrite the same entry, and the last one wins.
                        lamps[nodeAddress] = new J1939Lamps(j1939Msg.Response.Data);
                    }
                }
            }
            // IncrementProgress runs after each category even when the request was skipped, so
            // every node advances by exactly NumberOfProgressStepsPerNode steps.
            IncrementProgress(faultList);

            /* PreviouslyActive DTC */
            if (faultProperties.HasFlag(J1939FaultProperties.PreviouslyActive))
            {
                // DM2 is checked for refusal only. It has no regulated-count byte, so the DM29
                // counts are not consulted.
                nack = RequestNACK(nodeAddress, J1939Definitions.PGN_DM2);
                if (nack != J1939Acknowledge.NACK)
                {
                    messages.Clear();
                    messages.AddRange(j1939Engine.RequestPgn(nodeAddress, nodeAddress, J1939Definitions.PGN_DM2, J1939Definitions.DM_DEFAULT_PRIO,
                                                             FaultDetectionTimeMs, false));
                    faultList.AddRange(messages.SelectMany(data => ParseDtcData(data)));
                }
            }
            IncrementProgress(faultList);

            /* Pending DTC */
            if (ShouldRequestDtc(J1939FaultProperties.Pending, regulatedDtcCounts, J1939RegulatedDtcCounts.Pending, nodeAddress, J1939Definitions.PGN_DM27))
            {
                messages.Clear();
                messages.AddRange(j1939Engine.RequestPgn(nodeAddress, nodeAddress, J1939Definitions.PGN_DM27, J1939Definitions.DM_DEFAULT_PRIO, FaultDetectionTimeMs,
                                                         false));
                faultList.AddRange(messages.SelectMany(data => ParseDtcData(data)));
            }
            IncrementProgress(faultList);

            /* EmissionsRelated and Pending DTC's */
            if (ShouldRequestDtc(J1939FaultProperties.EmissionPending, regulatedDtcCounts,
                                 J1939RegulatedDtcCounts.EmissionPending, nodeAddress, J1939Definitions.PGN_DM6))
            {
                messages.Clear();
                messages.AddRange(j1939Engine.RequestPgn(nodeAddress, nodeAddress, J1939Definitions.PGN_DM6, J1939Definitions.DM_DEFAULT_PRIO, FaultDetectionTimeMs,
                                                         false));
                faultList.AddRange(messages.SelectMany(data => ParseDtcData(data)));
            }
            IncrementProgress(faultList);

            /* EmissionsRelated and Active DTC's */
            if (ShouldRequestDtc(J1939FaultProperties.EmissionActive, regulatedDtcCounts,
                                 J1939RegulatedDtcCounts.EmissionActive, nodeAddress, J1939Definitions.PGN_DM12))
            {
                messages.Clear();
                messages.AddRange(j1939Engine.RequestPgn(nodeAddress, nodeAddress, J1939Definitions.PGN_DM12, J1939Definitions.DM_DEFAULT_PRIO, FaultDetectionTimeMs,
                                                         false));
                faultList.AddRange(messages.SelectMany(data => ParseDtcData(data)));
            }
            IncrementProgress(faultList);

            /* EmissionsRelated and Previously DTC's */
            if (ShouldRequestDtc(J1939FaultProperties.EmissionPreviouslyActive, regulatedDtcCounts,
                                 J1939RegulatedDtcCounts.EmissionPreviouslyActive, nodeAddress, J1939Definitions.PGN_DM23))
            {
                messages.Clear();
                messages.AddRange(j1939Engine.RequestPgn(nodeAddress, nodeAddress, J1939Definitions.PGN_DM23, J1939Definitions.DM_DEFAULT_PRIO, FaultDetectionTimeMs,
                                                         false));
                faultList.AddRange(messages.SelectMany(data => ParseDtcData(data)));
            }
            IncrementProgress(faultList);

            /* EmissionsRelated and Permanent DTC's */
            if (ShouldRequestDtc(J1939FaultProperties.EmissionPermanent, regulatedDtcCounts,
                                 J1939RegulatedDtcCounts.EmissionPermanent, nodeAddress, J1939Definitions.PGN_DM28))
            {
                messages.Clear();
                messages.AddRange(j1939Engine.RequestPgn(nodeAddress, nodeAddress, J1939Definitions.PGN_DM28, J1939Definitions.DM_DEFAULT_PRIO, FaultDetectionTimeMs,
                                                         false));
                faultList.AddRange(messages.SelectMany(data => ParseDtcData(data)));
            }
            IncrementProgress(faultList);

            // Duplicates, as judged by J1939FaultComparer, are dropped; Distinct keeps the first
            // occurrence, so the earlier category's entry and status survive.
            var returnList = faultList.Distinct(new J1939FaultComparer()).ToList();
            Tracer.TraceInformation("Returned J1939 Faults for Node Address " + nodeAddress + ". Number of DTCs: " +
                                     returnList.Count);
            Tracer.TraceVerboseLeaving();
            return returnList;
        }

        private J1939Acknowledge RequestNACK(byte address, int pgn)
        {
            Tracer.TraceVerboseEntered();

            // Results are cached per address and PGN pair. A NA result is cached as well, so each
            // pair is probed on the bus at most once while the cache holds it.
            var ackKey = new J1939AcknowledgeCacheKey { Address = address, PGN = pgn };
            J1939Acknowledge? ackValue = acknowledgeCache.Get(ackKey);
            if (ackValue == null)
            {
                // The probe uses the same request path as the real query, but with the final flag
                // set. Its reply is only read for its first data byte.
                List<IJ1939Message> ackMessages = j1939Engine.RequestPgn(address, address, pgn, J1939Definitions.DM_DEFAULT_PRIO,
                                                                         FaultDetectionTimeMs, true);
                ackValue = ParseNACKResponse(ackMessages);
                acknowledgeCache.Add(ackKey, (J1939Acknowledge)ackValue);
            }

            Tracer.TraceVerbose("Acknowledge value is {0}", ackValue);
            Tracer.TraceVerboseLeaving();
            return (J1939Acknowledge)ackValue;
        }

        private J1939Acknowledge ParseNACKResponse(List<IJ1939Message> messages)
        {
            Tracer.TraceVerboseEntered();
            // No reply, a reply without data, or any first byte other than 0x01 all count as NA.
            // Only an explicit 0x01 stops the later request.
            if (messages.Count == 0)
            {
                return J1939Acknowledge.NA;
            }

            IJ1939Message message = messages[0];
            if (message == null || message.Response == null || message.Response.Data == null)
            {
                return J1939Acknowledge.NA;
            }
            byte[] data = message.Response.Data;
#region Control byte 1 is a NACK.
            if ((data != null) && (data.Length != 0) && (data[0] == 0x01)) //0x01 is a NACK
            {
                return J1939Acknowledge.NACK;
            }
#endregion
            Tracer.TraceVerboseLeaving();
            return J1939Acknowledge.NA;
        }

        /// <summary>
        /// Returns whether or not a DTC DTC flag indicates if our are not dtcs are set.
        /// </summary>
        /// <returns>True or false indicating if an dtc</returns>
        private bool HasFaults(IJ1939Message regulatedDtcCounts, int dtcFlag)
        {
            Tracer.TraceVerboseEntered();
            bool hasFaults = true;
            // When no DM29 reply is available the method returns true, so a missing count never
            // suppresses a request.
            if (regulatedDtcCounts != null && regulatedDtcCounts.Response != null)
            {
                /* A value of 0 for this regulatedDtcCount means there are no dtc for that dtc type.
                 * The comm box puts 0xff in the data of RegulatedDtcCounts when there are more present than the comm box can handle.
                 * which is currently 85 DTC codes.
                 */

                if (regulatedDtcCounts.Response.Data[dtcFlag] == 0 || regulatedDtcCounts.Response.Data[dtcFlag] > 250)
                {
                    hasFaults = false;
                }
            }
            Tracer.TraceVerboseLeaving();
            return hasFaults;
        }

        /// <summary>
        /// Checks to see if there are any faults on the specified node based on the DTC flag.
        /// Then checks to see if the NACK has been received.
        /// if there are faults and not NACK, return true
        /// otherwise return false.
        /// </summary>
        private bool ShouldRequestDtc(J1939FaultProperties faultProperties, IJ1939Message regulatedDtcCounts, J1939RegulatedDtcCounts dtcFlag, byte nodeAddress, int pgn)
        {
            Tracer.TraceVerboseEntered();
            bool shouldRequestDtc = false;

            // The flag and count checks run first. Because of short-circuiting, the acknowledge
            // probe, which may go out on the bus, is sent only when both pass. The parameter
            // shadows the field, which is why the field is read through this.
            if (this.faultProperties.HasFlag(faultProperties) && HasFaults(regulatedDtcCounts, (int)dtcFlag))
            {
                J1939Acknowledge nack = RequestNACK(nodeAddress, pgn);
                shouldRequestDtc = nack != J1939Acknowledge.NACK;
            }

            Tracer.TraceVerboseLeaving();
            return shouldRequestDtc;
        }

        #region IFaultRequest Members

        /// <summary>
        /// Perform the synchronous operation.
        /// </summary>
        public IFaultResults Execute()
        {
            Tracer.TraceVerboseEntered();
            // Runs on the caller's thread and blocks until every node is queried. AsyncOpCompleted
            // is still raised before this returns.
            IFaultResults faultResults = ExecuteFaultResults();
            Tracer.TraceVerboseLeaving();
            return faultResults;
        }

        /// <summary>
        /// Perform the asynchronous operation.
        /// </summary>
        /// <param name="userState">Not used.</param>
        public void ExecuteAsync(Object userState)
        {
            Tracer.TraceVerboseEntered();
            // Each call starts a new thread and replaces the stored reference. CancelAsync can
            // then reach only the most recent thread. The worker discards the return value, so
            // results arrive only through AsyncOpCompleted.
            threadExecuter = new Thread(WorkerThread);
            threadExecuter.SetApartmentState(ApartmentState.STA);
            threadExecuter.Name = "SaeJ1939.ExecuteAsync()";
            threadExecuter.Start();
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Cancel the asynchronous operation in progress.
        /// </summary>
        public void CancelAsync()
        {
            Tracer.TraceVerboseEntered();

            try
            {
                if (threadExecuter != null && threadExecuter.IsAlive)
                {
                    // The abort interrupts the worker wherever it is. In that case no
                    // AsyncOpCompleted is raised unless the worker had already reached it.
                    threadExecuter.Abort();
                }
            }
            catch (ThreadAbortException)
            {
                Tracer.TraceInformation("Thread was aborted");
            }
            finally
            {
                // Cleared in every case, so a second CancelAsync, or one before any ExecuteAsync,
                // does nothing.
                threadExecuter = null;
            }

            Tracer.TraceVerboseLeaving();
        }

        #endregion

        private void WorkerThread()
        {
            ExecuteFaultResults();
        }

        private IEnumerable<J1939Fault> ParseDtcData(IJ1939Message j1939Msg)
        {
            try
            {
                Tracer.TraceVerboseEntered();
                // The layout read here is two lamp bytes followed by 4-byte DTC records starting
                // at index 2.
                if (j1939Msg.Response == null)
                {
                    return new List<J1939Fault>(0);
                }
                byte[] data = new byte[4];
                // Fewer than 6 bytes cannot hold the lamp bytes plus one full DTC record, so no
                // faults are returned.
                if (j1939Msg.Response.Data.Length < 6)
                {
                    return new List<J1939Fault>(0);
                }
                // An 8-byte message holds one record at bytes 2 to 5, because (8-2)%4 is 2 and the
                // loop stops before index 6. Its value is checked for the no-DTC marker first.
                if (j1939Msg.Response.Data.Length == 8) // no dtc? requires extra test
                {
                    // Bytes 2 and 3 form the low 16 bits and the top three bits of byte 4 form
                    // bits 16 to 18. The result is a 19-bit value compared with 0 and
                    // ZeroDtcsGrandfathered.
                    int testValue = j1939Msg.Response.Data[2] + (j1939Msg.Response.Data[3] << 8) +
                                    ((j1939Msg.Response.Data[4] >> 5) << 16);
                    if (testValue == 0 || testValue == ZeroDtcsGrandfathered)
                    {
                        return new List<J1939Fault>(0);
                    }
                }
                else if (((j1939Msg.Response.Data.Length - 2) % 4) != 0)
                {
                    return new List<J1939Fault>(0);
                }

                J1939Lamps j1939Lamps = new J1939Lamps(j1939Msg.Response.Data);
                // The lamp state of the whole message is applied to every fault parsed from it.
                bool isMalFunctionIndicatorLampActive = j1939Lamps.MalfunctionIndicatorLamp.Active;
                var faultList = new List<J1939Fault>();

                for (int i = 2; i < j1939Msg.Response.Data.Length; i += 4)
                {
                    if (i + 3 < j1939Msg.Response.Data.Length)
                    {
                        // The same 4-byte buffer is refilled for each record before a new J1939Dtc
                        // is built from it.
                        Buffer.BlockCopy(j1939Msg.Response.Data,
                                         i, data, 0, 4);
                        var dtc = new J1939Dtc(data);

                        // Faults carry the message's source address, not the requested one, so
                        // global requests still attribute each code to its sender.
                        var fault = new J1939Fault(new J1939NodeId(j1939Msg.SourceAddress),
                                                   dtc, isMalFunctionIndicatorLampActive);
                        if (DataSources.Count > 0)
                        {
                            fault.FmiCaption = ((J1939DataSource)DataSources[0]).GetFMICaption(dtc.FMI);
                            fault.Caption = ((J1939DataSource)DataSources[0]).GetSPNCaption(dtc.SPN);
                        }
                        fault.DtcStatus = GetDtcStatus(j1939Msg);
                        faultList.Add(fault);
                    }
                }
                Tracer.TraceVerboseLeaving();
                return faultList;
            }
            catch (Exception ex)
            {
                // Any parsing error is logged and yields an empty list for this message only, so
                // the other messages and categories are still processed.
                Tracer.TraceException(ex);
            }
            return new List<J1939Fault>(0);
        }

        private J1939Status GetDtcStatus(IJ1939Message j1939Msg)
        {
            // The status comes from the PGN of the response that carried the DTC. A PGN not listed
            // here falls back to Active.
            switch (j1939Msg.PGN)
            {
                case J1939Definitions.PGN_DM1:
                    return J1939Status.Active;
                case J1939Definitions.PGN_DM28:
                    return J1939Status.EmissionPermanent;
                case J1939Definitions.PGN_DM23:
                    return J1939Status.EmissionRealtedPreviouslyActive;
                case J1939Definitions.PGN_DM12:
                    return J1939Status.EmissionRelatedActive;
                case J1939Definitions.PGN_DM6:
                    return J1939Status.EmissionRelatedPending;
                case J1939Definitions.PGN_DM27:
                    return J1939Status.Pending;
                case J1939Definitions.PGN_DM2:
                    return J1939Status.PreviouslyActive;
                default:
                    return J1939Status.Active;
            }
        }
    }
}

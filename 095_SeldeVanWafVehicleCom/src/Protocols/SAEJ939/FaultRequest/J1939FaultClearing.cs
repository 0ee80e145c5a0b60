/*
 * Clears stored diagnostic trouble codes on queued J1939 nodes by requesting the DM3 and then the
 * DM11 parameter group from each node through the shared engine, and reports which source
 * addresses acknowledged. Nodes are queued with AddNode or AddNodes before Execute or ExecuteAsync
 * is called. Both calls end in ExecuteFaultClearingResults, which raises ProgressChanged after
 * every response and AsyncOpCompleted once at the end. ExecuteAsync runs that path on a new STA
 * thread, so the events then fire on that thread.
 */
using SeldeVan.Baf.Utility.Tracing;
using System;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.VehicleCom.Commands;
using SeldeVan.Waf.VehicleCom.Common.Error;
using SeldeVan.Waf.VehicleCom.Entities;
using SeldeVan.Waf.VehicleCom.Protocols.SAEJ939.Results;
using SeldeVan.Waf.VehicleCom.Results;
using SeldeVan.Waf.VehicleCom.SaeJ1939;

// ReSharper disable once CheckNamespace
namespace SeldeVan.Waf.VehicleCom.Protocols.SAEJ939.FaultRequest
{
    internal class J1939FaultClearing : IFaultClearing
    {
        /// <summary>
        /// Queued nodes in the order added; duplicates are not skipped, so a node added twice is
        /// requested twice.
        /// </summary>
        private readonly List<IJ1939Node> nodes = new List<IJ1939Node>();

        private readonly IConnection connection;
        private readonly IJ1939Engine j1939Engine;

        public J1939FaultClearing(IConnection connection, IJ1939Engine j1939Engine)
        {
            Tracer.TraceVerboseEntered();

            this.connection = connection;
            FaultDetectionTimeMs = SeldeVan.Waf.VehicleCom.Properties.Settings.Default.J1939FaultClearing_DefaultFaultClearingTimeoutMs;

            this.j1939Engine = j1939Engine;
            // These values are written onto the engine passed in, so other users of the same
            // engine see this client address and block timeout from then on.
            this.j1939Engine.ClientAddress = J1939Definitions.SA_DIAGNOSTIC_TOOL_1;
            this.j1939Engine.BlockTimeout = J1939Definitions.DEFAULT_BLOCK_TIMEOUT;

            Tracer.TraceVerboseLeaving();
        }

        public IList<IDataSource> DataSources
        {
            get { return null; }
        }

        public void AddNode(IJ1939Node node)
        {
            nodes.Add(node);
        }

        public void AddNodes(IList<IJ1939Node> j1939Nodes)
        {
            foreach (var item in j1939Nodes)
            {
                nodes.Add(item);
            }
        }

        public IConnection Connection
        {
            get
            {
                return connection;
            }
            // The connection is fixed by the constructor; values assigned here are ignored.
            set { }
        }

        // ReSharper disable once UnusedAutoPropertyAccessor.Global
        public IFaultFilter Filter { get; set; }

        public IFaultProperties Properties { get; set; }

        public int Priority { get; set; }

        public int FaultDetectionTimeMs { get; set; }

        #region IFaultClearing Members

        #region private methods
        /// <Summary>
        /// Executes the synchronous version of Clear Diagnostic Trouble Code functionality.
        /// Returns a list of nodes where clear was performed on the node.
        /// </Summary>
        private IFaultClearingResults ExecuteFaultClearingResults()
        {
            Tracer.TraceVerboseEntered();

            var result = new J1939FaultClearingResults(null);
            var j1939NodeList = new List<J1939Node>();
            try
            {
                // With no connection nothing is requested, yet the completed event still fires and
                // the result built from a null node list is returned.
                if (connection == null)
                {
                    if (AsyncOpCompleted != null)
                    {
                        AsyncOpCompleted(this, new FaultClearingAsyncCompletedArgs(result, null, false, asyncUserState));
                    }
                    return result;
                }

                j1939NodeList.Clear();
                if (nodes != null && nodes.Count > 0)
                {
                    // The budget is split into one more step than there are nodes, so 3 nodes give
                    // 100 / 4 = 25. Progress advances per response, not per node, and ClearDtcs
                    // caps it at 100.
                    var progressStep = 100 / (nodes.Count + 1);
                    var tmpProgress = 0;
                    foreach (var node in nodes)
                    {
                        //Clear data on nodes that shall be cleared on were found during discovery
                        ClearDtcs(node, j1939NodeList, ref tmpProgress, progressStep);
                    }
                }

                result = new J1939FaultClearingResults(j1939NodeList);

                var asyncCompletedArgs = new FaultClearingAsyncCompletedArgs(result, null, false, asyncUserState);

                if (AsyncOpCompleted != null)
                {
                    AsyncOpCompleted(this, asyncCompletedArgs);
                }
            }
            catch (Exception ex)
            {
                // The returned result wraps the exception in a FaultException and has no nodes,
                // while the event args carry the raw exception and no result; nodes acknowledged
                // before the failure are lost.
                result = new J1939FaultClearingResults(null, new List<FaultException> { new FaultException(null, ex) });
                var asyncCompletedArgs = new FaultClearingAsyncCompletedArgs(null, ex, false, asyncUserState);

                if (AsyncOpCompleted != null)
                {
                    AsyncOpCompleted(this, asyncCompletedArgs);
                }
            }

            Tracer.TraceVerboseLeaving();
            return result;
        }

        /// <summary>
        /// Walks every response RequestClearDtc returns for the node and advances progress by one
        /// step each time; with 3 nodes (step 25) and two responses each, progress reads 25, 50,
        /// 75, 100, 100, 100.
        /// </summary>
        private void ClearDtcs(IJ1939Node node, ICollection<J1939Node> j1939NodeList, ref int progress, int progressStep)
        {
            foreach (var j1939Msg in RequestClearDtc(node.Mid))
            {
                Tracer.TraceVerbose("J1939 Message AcknowledgeStatus={0}, Error={1}, PGN={2}, Response={3}, SourceAddress{4}, TimeStamp{5}",
                    j1939Msg.AcknowledgeStatus,
                    j1939Msg.Error,
                    j1939Msg.PGN,
                    j1939Msg.Response,
                    j1939Msg.SourceAddress,
                    j1939Msg.TimeStamp);

                // Responses are matched by source address, and only an ACK adds an entry, so an
                // ECU that acknowledges both DM3 and DM11 appears once.
                var nodeFound = j1939NodeList.Any(x => x.Mid == j1939Msg.SourceAddress);
                if (j1939Msg.AcknowledgeStatus == J1939Acknowledge.ACK && !nodeFound)
                {
                    j1939NodeList.Add(new J1939Node(j1939Msg.SourceAddress));
                }

                // A new copy is built per response so listeners get a snapshot, not the list still
                // being filled.
                IList<INode> nodeList = j1939NodeList.Cast<INode>().ToList();

                // calculate progress
                progress = Math.Min(100, progress + progressStep);
                var progressArgs = new FaultClearingProgressChangedArgs(nodeList, progress, null);

                if (ProgressChanged != null)
                {
                    ProgressChanged(this, progressArgs);
                }
            }          
        }

        /// <summary>
        /// Waits up to FaultDetectionTimeMs for each of the two requests in turn and returns DM3
        /// responses before DM11 ones; a null or empty reply adds nothing, so the list can be
        /// empty.
        /// </summary>
        private IEnumerable<IJ1939Message> RequestClearDtc(byte nodeAddress)
        {
            Tracer.TraceVerboseEntered();

            var j1939MessageList = new List<IJ1939Message>();
            var j1939Msg1 = j1939Engine.RequestPgn(nodeAddress, nodeAddress, J1939Definitions.PGN_DM3, J1939Definitions.DM_DEFAULT_PRIO, FaultDetectionTimeMs, false);
            var j1939Msg2 = j1939Engine.RequestPgn(nodeAddress, nodeAddress, J1939Definitions.PGN_DM11, J1939Definitions.DM_DEFAULT_PRIO, FaultDetectionTimeMs, false);

            if (j1939Msg1 != null && j1939Msg1.Count > 0)
            {
                j1939MessageList.AddRange(j1939Msg1);
            }

            if (j1939Msg2 != null && j1939Msg2.Count > 0)
            {
                j1939MessageList.AddRange(j1939Msg2);
            }

            Tracer.TraceVerboseLeaving();
            return j1939MessageList;
        }

        #endregion

        #region Execute methods

        public IFaultClearingResults Execute()
        {
            Tracer.TraceVerboseEntered();

            var result = ExecuteFaultClearingResults();

            Tracer.TraceVerboseLeaving();
            return result;
        }

        public void ExecuteAsync(Object userState)
        {
            Tracer.TraceVerboseEntered();

            // The user state is set inside the new thread because the field is thread-static, so
            // only code on that thread, including the completed event, sees it; a synchronous
            // Execute reads the calling thread's own copy.
            threadExecuter = new System.Threading.Thread(() => { asyncUserState = userState; WorkerThread(); });
            threadExecuter.SetApartmentState(System.Threading.ApartmentState.STA);
            threadExecuter.Name = "SaeJ1939.ExecuteAsync()";
            threadExecuter.Start();

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Aborts the worker if it is still alive and clears the reference in every case.
        /// </summary>
        public void CancelAsync()
        {
            Tracer.TraceVerboseEntered();

            try
            {
                if (threadExecuter != null && threadExecuter.IsAlive)
                {
                    threadExecuter.Abort();
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                Tracer.TraceInformation("Thread was aborted");
            }
            finally
            {
                threadExecuter = null;
            }

            Tracer.TraceVerboseLeaving();
        }

        #region ExecuteAsync helpers
        /// <Summary>
        /// Runs the fault clearing on the worker thread started by ExecuteAsync.
        /// </Summary>
        private void WorkerThread()
        {
            ExecuteFaultClearingResults();
        }
        #endregion
        #endregion

        /// <summary>
        /// Only the latest thread from ExecuteAsync is kept, so CancelAsync reaches just the most
        /// recent run.
        /// </summary>
        System.Threading.Thread threadExecuter;

        [ThreadStatic]
        private static Object asyncUserState;

        public event EventHandler<FaultClearingAsyncCompletedArgs> AsyncOpCompleted;

        public event EventHandler<FaultClearingProgressChangedArgs> ProgressChanged;

        #endregion
    }
}

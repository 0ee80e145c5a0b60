/*
 * Reads calibration information (PGN DM19) from J1939 nodes, either synchronously through Execute
 * or on a worker thread through ExecuteAsync. Both paths run ExecuteCalibrationResults, which
 * sends one request per J1939 node of the vehicle. When no vehicle nodes are known, it sends a
 * single request to the chosen node, or to 0xFF. Each reply without an error is split into 20-byte
 * calibration records by ParseCalibrationData. ProgressChanged is raised after every request and
 * AsyncOpCompleted at the end in both modes. SetVehicle and SetNode only take effect if called
 * before executing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.VehicleCom.Commands;
using SeldeVan.Waf.VehicleCom.Common;
using SeldeVan.Waf.VehicleCom.Common.Error;
using SeldeVan.Waf.VehicleCom.Entities;
using SeldeVan.Waf.VehicleCom.Properties;
using SeldeVan.Waf.VehicleCom.Protocols.SAEJ939;
using SeldeVan.Waf.VehicleCom.Protocols.SAEJ939.Results;
using SeldeVan.Waf.VehicleCom.Results;

namespace SeldeVan.Waf.VehicleCom.SaeJ1939.Requests
{
    /// <summary>
    /// Implementation of the Calibration Request
    /// </summary>
    class J1939CalibrationRequest : ICalibrationRequest
    {
        readonly IConnection connection;
        readonly IJ1939Engine j1939Engine;
        private J1939Node j1939Node;
        private Vehicle vehicle;

        private Thread threadExecuter;
        private object userState;

        int progressStep;
        int progress;

        public event EventHandler<CalibrationRequestAsyncCompletedArgs> AsyncOpCompleted;

        public event EventHandler<CalibrationRequestProgressChangedArgs> ProgressChanged;

        public IList<IDataSource> DataSources { get; private set; }

        public void SetNode(J1939Node node)
        {
            this.j1939Node = node;
        }

        public void SetVehicle(IVehicle vehicle)
        {
            this.vehicle = (Vehicle)vehicle;
        }

        /// <summary>
        /// The setter ignores assignments; the connection is fixed by the constructor.
        /// </summary>
        public IConnection Connection { get { return this.connection; } set { } }

        public int Priority { get; set; }

        public int CalibrationDetectionTimeMs { get; set; }

        public J1939CalibrationRequest(IConnection connection, IJ1939Engine j1939Engine)
        {
            this.DataSources = new List<IDataSource>();
            Tracer.TraceVerboseEntered();
            this.connection = connection;
            this.CalibrationDetectionTimeMs = Settings.Default.J1939CalibrationRequest__DefaultCalibrationDetectionTimeoutMs;
            this.j1939Engine = j1939Engine;
            // Sets the client address and block timeout on the engine object passed in, so the
            // engine itself is changed for any other code holding it.
            this.j1939Engine.ClientAddress = J1939Definitions.SA_DIAGNOSTIC_TOOL_1;
            this.j1939Engine.BlockTimeout = J1939Definitions.DEFAULT_BLOCK_TIMEOUT;
            Tracer.TraceVerboseLeaving();
        }

        private ICalibrationResults ExecuteCalibrationResults()
        {
            Tracer.TraceVerboseEntered();
            J1939CalibrationResults results = new J1939CalibrationResults(null);
            var calibList = new List<J1939Calibration>();

            try
            {
                // With no connection, completion is raised with an InvalidOperationException and
                // an empty result is returned without sending any request.
                if (this.connection == null)
                {
                    if (this.AsyncOpCompleted != null)
                    {
                        this.AsyncOpCompleted(this, new CalibrationRequestAsyncCompletedArgs(null, new InvalidOperationException("No connection available"), false, this.userState));
                    }

                    return new J1939CalibrationResults(null);
                }

                // Used only when no vehicle nodes are known; without a node set, it targets 0xFF.
                var targetAddress = j1939Node != null ? j1939Node.Mid : (byte)0xFF;

                calibList.Clear();
                
                // Progress is split evenly over the vehicle's node count. With 3 nodes each step
                // is 100 / 3 = 33, so progress ends at 99; with no nodes one step of 100 is used.
                this.progressStep = 100 / (this.vehicle != null && this.vehicle.Nodes.Count > 0 ? this.vehicle.Nodes.Count : 1);
                this.progress = 0;

                if (this.vehicle != null && this.vehicle.Nodes.Count > 0)
                {
                    // Request each node of the vehicle
                    foreach (J1939Node node in this.vehicle.Nodes.OfType<J1939Node>())
                    {
                        calibList.AddRange(this.RequestCalibration(node.Mid));
                    }
                }
                else
                {
                    // Request on a special address, usually address 0xFF for "all nodes in the bus"
                    calibList.AddRange(this.RequestCalibration(targetAddress));
                }

                // Completion carries the merged calibrations of every request. In the synchronous
                // path it is raised on the caller's thread before Execute returns.
                results = new J1939CalibrationResults(calibList);

                CalibrationRequestAsyncCompletedArgs e = new CalibrationRequestAsyncCompletedArgs(results, null, false, this.userState);
                
                if (this.AsyncOpCompleted != null)
                {
                    this.AsyncOpCompleted(this, e);
                }
            }
            catch (Exception e)
            {
                // On failure the returned results carry the exception wrapped in a FaultException,
                // while the completion event gets null results and the raw exception.
                results = new J1939CalibrationResults(null, new List<FaultException> { new FaultException(null, e) });
                CalibrationRequestAsyncCompletedArgs e2 = new CalibrationRequestAsyncCompletedArgs(null, e, false, this.userState);

                if (this.AsyncOpCompleted != null)
                {
                    this.AsyncOpCompleted(this, e2);
                }
            }

            Tracer.TraceVerboseLeaving();
            return results;
        }

        private void ReportProgress(List<J1939Calibration> calibrationList, int progress)
        {
            Tracer.TraceVerboseEntered();
            // The calibrations are copied into a new list because a List<J1939Calibration> cannot
            // be passed where IList<ICalibration> is expected.
            IList<ICalibration> tmpList = new List<ICalibration>();

            foreach (J1939Calibration c in calibrationList)
            {
                tmpList.Add(c);
            }

            CalibrationRequestProgressChangedArgs e = new CalibrationRequestProgressChangedArgs(tmpList, progress, null);
            
            if (this.ProgressChanged != null)
            {
                this.ProgressChanged(this, e);
            }

            Tracer.TraceVerboseLeaving();
        }

        private List<J1939Calibration> RequestCalibration(byte nodeAddress)
        {
            Tracer.TraceVerboseEntered();
            var dtcMessages = new List<IJ1939Message>();
            var calibList = new List<J1939Calibration>();

            // Request calibration number
            dtcMessages.Clear();
            dtcMessages.AddRange(this.j1939Engine.RequestPgn(nodeAddress, nodeAddress, J1939Definitions.PGN_DM19, J1939Definitions.DM_DEFAULT_PRIO, this.CalibrationDetectionTimeMs, false));
            // Replies flagged with an error are skipped. Each remaining reply is parsed under its
            // own source address, so answers to a 0xFF request are credited to the node that sent
            // them.
            dtcMessages.OfType<J1939Message>().Where(x => !x.Error).ToList().ForEach(x => calibList.AddRange(this.ParseCalibrationData(x, x.SourceAddress)));

            //Report progress
            this.progress += this.progressStep;
            // ProgressChanged receives only this node's calibrations, not the running total,
            // together with the cumulative progress.
            this.ReportProgress(calibList, this.progress);
            
            Tracer.TraceVerboseLeaving();
            return calibList;
        }

        public ICalibrationResults Execute()
        {
            // Clearing userState keeps a state object from an earlier ExecuteAsync out of the
            // completion event of this synchronous call.
            this.userState = null;
            return this.ExecuteCalibrationResults();
        }

        public void ExecuteAsync(Object userState)
        {
            Tracer.TraceVerboseEntered();
            this.userState = userState;
            this.threadExecuter = new Thread(this.WorkerThread);
            // Events are raised on this new thread, not on the caller's. The results returned by
            // ExecuteCalibrationResults on that thread are dropped, so the completion event is the
            // only way to get them.
            this.threadExecuter.SetApartmentState(ApartmentState.STA);
            this.threadExecuter.Name = "SaeJ1939.ExecuteAsync()";
            this.threadExecuter.Start();
            Tracer.TraceVerboseLeaving();
        }

        public void CancelAsync()
        {
            Tracer.TraceVerboseEntered();
            try
            {
                if ((this.threadExecuter != null) && (this.threadExecuter.IsAlive == true))
                {
                    this.threadExecuter.Abort();                    
                }
            }
            catch (ThreadAbortException)
            {
                Tracer.TraceInformation("Thread was aborted");
            }
            finally
            {
                // The reference is cleared in finally whether or not the abort succeeded, so a
                // later CancelAsync does nothing until ExecuteAsync starts a new thread.
                this.threadExecuter = null;
            }

            Tracer.TraceVerboseLeaving();
        }

        private void WorkerThread()
        {
            Tracer.TraceVerboseEntered();
            this.ExecuteCalibrationResults();
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Parse a J1939 message and add it to a calibration object list
        /// </summary>
        private List<J1939Calibration> ParseCalibrationData(J1939Message j1939Msg, byte nodeAddress)
        {
            Tracer.TraceVerboseEntered();
            List<J1939Calibration> calibrations = new List<J1939Calibration>();

            try
            {
                // Data must be a nonzero multiple of 20 bytes. Each record holds a 4-byte
                // verification number, read with BitConverter in the platform's byte order,
                // followed by 16 ASCII characters of identification. Example: 40 bytes give two
                // calibrations at offsets 0 and 20, while 30 bytes give none.
                if (j1939Msg.Response.Data.Length > 0 && j1939Msg.Response.Data.Length % 20 == 0)
                {
                    for (int offset = 0; offset < j1939Msg.Response.Data.Length; offset += 20)
                    {
                        var calib = new J1939Calibration(new J1939NodeId(nodeAddress))
                        {
                            CalibrationVerificationNumber = BitConverter.ToUInt32(j1939Msg.Response.Data, offset),
                            CalibrationIdentification = Encoding.ASCII.GetString(j1939Msg.Response.Data, offset + 4, 16)
                        };

                        calibrations.Add(calib);
                    }
                }
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                // Any parse failure discards the records already read, so a reply yields all of
                // its calibrations or none.
                calibrations.Clear();
            }

            Tracer.TraceVerboseLeaving();
            return calibrations;
        }
    }
}

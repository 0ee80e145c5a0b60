/*
 * Reads SAE J1939 diagnostic readiness from one node, or from every node of a vehicle, and turns
 * the replies into readiness records. Execute runs ExecuterReadinessResults on the caller's
 * thread, while ExecuteAsync runs the same method on a new STA thread; both paths end by raising
 * AsyncOpCompleted. For each node, RequestReadiness sends one PGN request through the engine for
 * each flag set in the properties. It parses the first non-error reply with ParseReadinessData and
 * raises ProgressChanged after each flag. The progress, progressStep and userState fields are
 * shared by these calls, so overlapping runs on one instance would share them.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.VehicleCom.Commands;
using SeldeVan.Waf.VehicleCom.Common.Error;
using SeldeVan.Waf.VehicleCom.Entities;
using SeldeVan.Waf.VehicleCom.Protocols.SAEJ939.Results;
using SeldeVan.Waf.VehicleCom.Results;
using SeldeVan.Waf.VehicleCom.SaeJ1939;
using SeldeVan.Waf.VehicleCom.SaeJ1939.Requests;
using SeldeVan.Waf.VehicleCom.SaeJ1939.Readiness;

namespace SeldeVan.Waf.VehicleCom.Protocols.SAEJ939.ReadinessRequest
{
	internal class J1939ReadinessRequest : IReadinessRequest
	{
		#region Constants
		/// <summary>
		/// PGNs requested for the three readiness flags; ParseReadinessData's switch matches
		/// replies against these same values, so each must stay in step with its case label.
		/// </summary>
		private const int DiagnosticReadiness1Pgn = 65230;
		private const int DiagnosticReadiness2Pgn = 49408;
		private const int DiagnosticReadiness3Pgn = 64952;
		/// <summary>
		/// Priority passed to every RequestPgn call, separate from the public Priority property,
		/// which this class never reads.
		/// </summary>
		private const byte RequestPriority = 6;
		/// <summary>
		/// Target address used when neither Node nor Vehicle nodes are given.
		/// </summary>
		private const byte AllNodesAddress = 255;
		#endregion

		#region Private Fields
		private readonly IConnection connection;
		/// <summary>
		/// Stays null until Properties is assigned; the constructor sets no default. A run started
		/// before that throws on the Count read and ends in the catch branch.
		/// </summary>
		private J1939ReadinessRequestProperties readinessProperties;
		private readonly IJ1939Engine j1939Engine;
		/// <summary>
		/// Set by each ExecuteAsync call and cleared by CancelAsync; it refers only to the most
		/// recently started worker.
		/// </summary>
		private Thread threadExecuter;
		/// <summary>
		/// Percentage added after each PGN request; derived from node and flag counts at the start
		/// of a run.
		/// </summary>
		private int progressStep;
		private int progress;
		/// <summary>
		/// Returned in every completion event args; Execute resets it to null so a synchronous run
		/// does not reuse an earlier async state.
		/// </summary>
		private object userState;
		#endregion

		#region Events
		public event EventHandler<ReadinessRequestAsyncCompletedArgs> AsyncOpCompleted;

		public event EventHandler<ReadinessRequestProgressChangedArgs> ProgressChanged;
		#endregion

		#region Public Properties
		/// <summary>
		/// Gets or sets the data sources.
		/// </summary>
		/// <value>The data sources.</value>
		public IList<IDataSource> DataSources { get; private set; }

		/// <summary>
		/// Gets or sets the node that should be affected.
		/// </summary>
		/// <value>The node.</value>
		public IJ1939Node Node { get; set; }

		/// <summary>
		/// Gets or sets the vehicle.
		/// </summary>
		/// <value>
		/// The vehicle.
		/// </value>
		public IVehicle Vehicle { get; set; }

		public IConnection Connection
		{
			// The setter discards its value, so the connection given to the constructor is the
			// only one ever used.
			get { return connection; }
			set { }
		}

		public IReadinessProperties Properties
		{
			get { return readinessProperties; }
			// Casts the value, so any other IReadinessProperties implementation throws
			// InvalidCastException. It stores a new instance built from the value's Flags rather
			// than the caller's object.
			set { readinessProperties = new J1939ReadinessRequestProperties(((J1939ReadinessRequestProperties)value).Flags); }
		}

		/// <summary>
		/// Gets or sets the priority.
		/// </summary>
		/// <value>The priority.</value>
		public int Priority { get; set; }

		/// <summary>
		/// Gets or sets the timeout milliseconds.
		/// </summary>
		/// <value>The timeout milliseconds.</value>
		public int ReadinessDetectionTimeMs { get; set; }
		#endregion

		#region Constructor
		/// <summary>
		/// Configures the passed engine's client address and block timeout. These settings stay on
		/// that engine object for any other user of it.
		/// </summary>
		public J1939ReadinessRequest(IConnection connection, IJ1939Engine j1939Engine)
		{
			DataSources = new List<IDataSource>();
			Tracer.TraceVerboseEntered();

			this.connection = connection;

			ReadinessDetectionTimeMs = SeldeVan.Waf.VehicleCom.Properties.Settings.Default.J1939ReadinessRequest_DefaultReadinessDetectionTimeoutMs;

			this.j1939Engine = j1939Engine;
			this.j1939Engine.ClientAddress = J1939Definitions.SA_DIAGNOSTIC_TOOL_1;
			this.j1939Engine.BlockTimeout = J1939Definitions.DEFAULT_BLOCK_TIMEOUT;

			Tracer.TraceVerboseLeaving();
		}
		#endregion

		#region Private/Internal Methods
		private IReadinessResults ExecuterReadinessResults()
		{
			Tracer.TraceVerboseEntered();
			// Results with a null list, returned as they are when there is no connection.
			var results = new J1939ReadinessResults((List<J1939Readiness>)null);
			var readinessList = new List<J1939Readiness>();

			try
			{
				// With no connection, the completion event reports empty results with no error and
				// no request is sent.
				if (connection == null)
				{
					if (AsyncOpCompleted != null)
						AsyncOpCompleted(this, new ReadinessRequestAsyncCompletedArgs(results, null, false, userState));
					return results;
				}

				// Used only when the vehicle supplies no nodes; a set Node wins over the broadcast
				// address.
				var nodeAddress = (Node != null ? Node.Mid : AllNodesAddress);
				readinessList.Clear();

				int nodeCount = (Vehicle != null && Vehicle.Nodes.Count > 0 ? Vehicle.Nodes.Count : 1);
				// Integer division: 3 nodes and 2 flags give 100 / 6 = 16, so progress ends at 96,
				// not 100. More than 100 requests give a step of 0.
				progressStep = 100 / (nodeCount * (readinessProperties.Count > 0 ? readinessProperties.Count : 1));
				progress = 0;

				if (Vehicle != null && Vehicle.Nodes.Count > 0)
				{
					foreach (INode n in Vehicle.Nodes)
					{
						// Vehicle nodes take priority over Node; a node that is not an IJ1939Node
						// throws InvalidCastException and lands in the catch branch.
						var node = (IJ1939Node)n;
						readinessList.Add(RequestReadiness(node.Mid));
					}
				}
				else 
				{
					readinessList.Add(RequestReadiness(nodeAddress));	
				}

				results = new J1939ReadinessResults(readinessList);
				var args = new ReadinessRequestAsyncCompletedArgs(results, null, false, userState);
				if (AsyncOpCompleted != null)
					AsyncOpCompleted(this, args);
			}
			catch (Exception e)
			{
				// Any readiness already collected is dropped. The returned results carry the
				// fault, but the event receives null results plus the exception itself.
				results = new J1939ReadinessResults(null, new List<FaultException> { new FaultException(null, e) });
				var args = new ReadinessRequestAsyncCompletedArgs(null, e, false, userState);
				if (AsyncOpCompleted != null)
					AsyncOpCompleted(this, args);
			}

			Tracer.TraceVerboseLeaving();
			return results;
		}

		private void ReportProgress(J1939Readiness readiness, int progress)
		{
			Tracer.TraceVerboseEntered();
			// A one-element list holding the node's current readiness record, sent with the
			// running percentage and no user state.
			IList<IReadiness> readinessList = new List<IReadiness>();
			readinessList.Add(readiness);
			var args = new ReadinessRequestProgressChangedArgs(readinessList, progress, null);
			if (ProgressChanged != null)
				ProgressChanged(this, args);
			Tracer.TraceVerboseLeaving();
		}

		/// <summary>
		/// Builds one readiness record for a node by requesting PGNs in the fixed order 1, 2, 3.
		/// Progress advances even when a request gets no reply or an error reply, so the bar still
		/// moves and the record simply lacks that data.
		/// </summary>
		private J1939Readiness RequestReadiness(byte nodeAddress)
		{
			Tracer.TraceVerboseEntered();
			List<IJ1939Message> messages = new List<IJ1939Message>();

			var readiness = new J1939Readiness(new J1939NodeId(nodeAddress));

			if (readinessProperties.HasFlag(J1939ReadinessProperties.DiagnosticReadiness1))
			{
				messages.Clear();
				// Waits up to ReadinessDetectionTimeMs; only the first returned message is parsed,
				// and any further replies are ignored.
				messages.AddRange(j1939Engine.RequestPgn(nodeAddress, nodeAddress, DiagnosticReadiness1Pgn, RequestPriority, ReadinessDetectionTimeMs, false));
				if (messages.Count > 0 && !(messages[0].Error))
				{
					ParseReadinessData(messages[0], ref readiness);
				}
				progress += progressStep;
				ReportProgress(readiness, progress);
			}

			if (readinessProperties.HasFlag(J1939ReadinessProperties.DiagnosticReadiness2))
			{
				messages.Clear();
				messages.AddRange(j1939Engine.RequestPgn(nodeAddress, nodeAddress, DiagnosticReadiness2Pgn, RequestPriority, ReadinessDetectionTimeMs, false));
				if (messages.Count > 0 && !(messages[0].Error))
				{
					ParseReadinessData(messages[0], ref readiness);
				}
				progress += progressStep;
				ReportProgress(readiness, progress);
			}

			if (readinessProperties.HasFlag(J1939ReadinessProperties.DiagnosticReadiness3))
			{
				messages.Clear();
				messages.AddRange(j1939Engine.RequestPgn(nodeAddress, nodeAddress, DiagnosticReadiness3Pgn, RequestPriority, ReadinessDetectionTimeMs, false));
				if (messages.Count > 0 && !(messages[0].Error))
				{
					ParseReadinessData(messages[0], ref readiness);
				}
				progress += progressStep;
				ReportProgress(readiness, progress);
			}

			Tracer.TraceVerboseLeaving();
			return readiness;
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Runs on the calling thread and still raises AsyncOpCompleted before returning the
		/// results.
		/// </summary>
		public IReadinessResults Execute()
		{
			userState = null;
			return ExecuterReadinessResults();
		}

		/// <summary>
		/// Executes the asynchronous.
		/// </summary>
		/// <param name="userState">User custom state object to be passed to the asynchronous operation.</param>
		public void ExecuteAsync(object userState)
		{
			Tracer.TraceVerboseEntered();

			this.userState = userState;
			// Each call starts a new thread and overwrites threadExecuter, so CancelAsync can
			// reach only the latest one.
			threadExecuter = new Thread(WorkerThread);
			threadExecuter.SetApartmentState(ApartmentState.STA);
			threadExecuter.Name = "J1939ReadinessRequest- SaeJ1939.ExecuteAsync()";
			threadExecuter.Start();

			Tracer.TraceVerboseLeaving();
		}

		/// <summary>
		/// Cancels the asynchronous.
		/// </summary>
		public void CancelAsync()
		{
			Tracer.TraceVerboseEntered();

			try
			{
				if (threadExecuter != null && threadExecuter.IsAlive)
				{
					// On .NET Framework the abort raises ThreadAbortException inside the worker,
					// whose catch block may then raise AsyncOpCompleted with that exception as the
					// error.
					threadExecuter.Abort();
				}
			}
			catch (ThreadAbortException)
			{
				Tracer.TraceInformation("Thread was aborted");
			}
			finally
			{
				threadExecuter = null;
			}

			Tracer.TraceVerboseLeaving();
		}
		#endregion

		#region Worker Thread
		private void WorkerThread()
		{
			ExecuterReadinessResults();
		}
		#endregion

		#region Parse Methods
		/// <summary>
		/// Fills fields by reply PGN; an unknown PGN leaves the record unchanged. Data shorter than
		/// eight bytes throws, which is traced here. Fields assigned before the failing index are
		/// kept.
		/// </summary>
		private void ParseReadinessData(IJ1939Message j1939Msg, ref J1939Readiness j1939Readiness)
		{
			Tracer.TraceVerboseEntered();
			try
			{
				switch (j1939Msg.PGN)
				{
					case DiagnosticReadiness1Pgn:
						j1939Readiness.ActiveTroubleCodes = j1939Msg.Response.Data[0];
						j1939Readiness.PreviouslyActiveTroubleCodes = j1939Msg.Response.Data[1];
						// Byte 2 is the OBD compliance code; bytes 3 to 7 hold monitor bits read
						// as since-last-reset values.
						j1939Readiness.ObdCompliance = GetObdCompliance(j1939Msg.Response.Data[2]);
						j1939Readiness.MonitorsStatus.AddRange(GetContinuouslyMonitorsStatus(j1939Msg.Response.Data[3], false));
						j1939Readiness.MonitorsStatus.AddRange(GetNonContinuouslyMonitorsStatus(j1939Msg.Response.Data[4], j1939Msg.Response.Data[5], j1939Msg.Response.Data[6], j1939Msg.Response.Data[7], false));
						break;

					case DiagnosticReadiness2Pgn:
						// Little-endian 16-bit values: Data[0] = 16 and Data[1] = 2 give 2 * 256 +
						// 16 = 528.
						j1939Readiness.DistanceTraveledMilActivated = j1939Msg.Response.Data[1] * 256 + j1939Msg.Response.Data[0];
						j1939Readiness.DistanceSinceDtcsCleared = j1939Msg.Response.Data[3] * 256 + j1939Msg.Response.Data[2];
						// The 16-bit counts are minutes, so 90 becomes a TimeSpan of 1 h 30 min.
						j1939Readiness.MinutesEngineRunMilActivated = new TimeSpan(0, j1939Msg.Response.Data[5] * 256 + j1939Msg.Response.Data[4], 0);
						j1939Readiness.TimeSinceTroubleCodesCleared = new TimeSpan(0, j1939Msg.Response.Data[7] * 256 + j1939Msg.Response.Data[6], 0);
						break;

					case DiagnosticReadiness3Pgn:
						j1939Readiness.TimeSinceEngineStart = new TimeSpan(0, j1939Msg.Response.Data[1] * 256 + j1939Msg.Response.Data[0], 0);
						j1939Readiness.WarmupsSinceDtcsCleared = j1939Msg.Response.Data[2];
						// Same byte layout as readiness 1, but read as current driving cycle
						// values, which map to Enabled/Disabled instead of Supported/NotSupported.
						j1939Readiness.MonitorsStatus.AddRange(GetContinuouslyMonitorsStatus(j1939Msg.Response.Data[3], true));
						j1939Readiness.MonitorsStatus.AddRange(GetNonContinuouslyMonitorsStatus(j1939Msg.Response.Data[4], j1939Msg.Response.Data[5], j1939Msg.Response.Data[6], j1939Msg.Response.Data[7], true));
						break;
				}
			}
			catch (Exception e)
			{
				Tracer.TraceException(e);
			}
			Tracer.TraceVerboseLeaving();
		}

		/// <summary>
		/// Maps 13 non-continuous monitors in list order. Bits 7 to 0 of the Hi bytes feed monitors
		/// 0 to 7, EGR first at bit 7. Bits 4 to 0 of the Lo bytes feed monitors 8 to 12. A set
		/// support bit means Supported or Enabled, and a set status bit means NotReady. For
		/// example, supportHi = 0x80 marks only EGR supported.
		/// </summary>
		private List<J1939MonitorStatus> GetNonContinuouslyMonitorsStatus(byte supportHi, byte supportLo, byte statusHi, byte statusLo, bool drivingCycle)
		{
			Tracer.TraceVerboseEntered();
			var monitorsStatus = new List<J1939MonitorStatus>();
			monitorsStatus.AddRange(new List<J1939MonitorStatus>()
			{
				new J1939MonitorStatus() { System = J1939MonitorStatus.TestSystem.EgrSystem},
				new J1939MonitorStatus() { System = J1939MonitorStatus.TestSystem.OxygenSensorHeater},
				new J1939MonitorStatus() { System = J1939MonitorStatus.TestSystem.OxygenSensor},
				new J1939MonitorStatus() { System = J1939MonitorStatus.TestSystem.AcSystemRefrigerant},
				new J1939MonitorStatus() { System = J1939MonitorStatus.TestSystem.SecondaryAirSystem},
				new J1939MonitorStatus() { System = J1939MonitorStatus.TestSystem.EvaporativeSystem},
				new J1939MonitorStatus() { System = J1939MonitorStatus.TestSystem.HeatedCatalyst},
				new J1939MonitorStatus() { System = J1939MonitorStatus.TestSystem.Catalyst},
				new J1939MonitorStatus() { System = J1939MonitorStatus.TestSystem.NmhcConverting},
				new J1939MonitorStatus() { System = J1939MonitorStatus.TestSystem.NoxConvertingCatalystNoxAdsorber},
				new J1939MonitorStatus() { System = J1939MonitorStatus.TestSystem.DieselParticulateFilter},
				new J1939MonitorStatus() { System = J1939MonitorStatus.TestSystem.BoostPressureControl},
				new J1939MonitorStatus() { System = J1939MonitorStatus.TestSystem.ColdStartAidSystem}
			}
			);

			var i = 0;
			for (int b = 7; b >= 0; b--)
			{
				// Each entry is read, changed and written back at its index, which keeps the
				// change whether the type is a value type or a reference type.
				var monitor = monitorsStatus[i];
				monitor.Type = J1939MonitorStatus.TestType.NonContinuously;
				if (drivingCycle)
					monitor.LifeTime = J1939MonitorStatus.TestLifeTime.DrivingCycle;
				else
					monitor.LifeTime = J1939MonitorStatus.TestLifeTime.SinceLastReset;

				if (Tools.IsBitSet(supportHi, b))
				{
					if (drivingCycle)
						monitor.Status = J1939MonitorStatus.TestStatus.Enabled;
					else
						monitor.Status = J1939MonitorStatus.TestStatus.Supported;
				}
				else
				{
					if (drivingCycle)
						monitor.Status = J1939MonitorStatus.TestStatus.Disabled;
					else
						monitor.Status = J1939MonitorStatus.TestStatus.NotSupported;
				}
				if (Tools.IsBitSet(statusHi, b))
					monitor.Completion = J1939MonitorStatus.TestCompletion.NotReady;
				else
					monitor.Completion = J1939MonitorStatus.TestCompletion.Ready;
				monitorsStatus[i] = monitor;
				i++;
			}

			// Starts at bit 4, so bits 7 to 5 of supportLo and statusLo are never read; 8 + 5
			// iterations match the 13 list entries.
			for (int b = 4; b >= 0; b--)
			{
				var monitor = monitorsStatus[i];
				monitor.Type = J1939MonitorStatus.TestType.NonContinuously;
				if (drivingCycle)
					monitor.LifeTime = J1939MonitorStatus.TestLifeTime.DrivingCycle;
				else
					monitor.LifeTime = J1939MonitorStatus.TestLifeTime.SinceLastReset;
				if (Tools.IsBitSet(supportLo, b))
				{
					if (drivingCycle)
						monitor.Status = J1939MonitorStatus.TestStatus.Enabled;
					else
						monitor.Status = J1939MonitorStatus.TestStatus.Supported;
				}
				else
				{
					if (drivingCycle)
						monitor.Status = J1939MonitorStatus.TestStatus.Disabled;
					else
						monitor.Status = J1939MonitorStatus.TestStatus.NotSupported;
				}
				if (Tools.IsBitSet(statusLo, b))
					monitor.Completion = J1939MonitorStatus.TestCompletion.NotReady;
				else
					monitor.Completion = J1939MonitorStatus.TestCompletion.Ready;
				monitorsStatus[i] = monitor;
				i++;
			}

			Tracer.TraceVerboseLeaving();
			return monitorsStatus;
		}

		/// <summary>
		/// Bits 6, 5 and 4 give completion for comprehensive component, fuel system and misfire,
		/// and bits 2, 1 and 0 give their support. Bits 7 and 3 are not read. For example, status
		/// 0x41 marks the comprehensive component NotReady and misfire supported.
		/// </summary>
		private List<J1939MonitorStatus> GetContinuouslyMonitorsStatus(byte status, bool drivingCycle)
		{
			Tracer.TraceVerboseEntered();
			var monitorsStatus = new List<J1939MonitorStatus>();
			monitorsStatus.AddRange(new List<J1939MonitorStatus>()
			{
				new J1939MonitorStatus() { System = J1939MonitorStatus.TestSystem.ComprehensiveComponent},
				new J1939MonitorStatus() { System = J1939MonitorStatus.TestSystem.FuelSystem},
				new J1939MonitorStatus() { System = J1939MonitorStatus.TestSystem.Misfire}
			});

			var i = 0;
			for (int b = 6; b >= 4; b--)
			{
				var monitor = monitorsStatus[i];
				monitor.Type = J1939MonitorStatus.TestType.Continuously;
				if (drivingCycle)
					monitor.LifeTime = J1939MonitorStatus.TestLifeTime.DrivingCycle;
				else
					monitor.LifeTime = J1939MonitorStatus.TestLifeTime.SinceLastReset;
				if (Tools.IsBitSet(status, b))
					monitor.Completion = J1939MonitorStatus.TestCompletion.NotReady;
				else
					monitor.Completion = J1939MonitorStatus.TestCompletion.Ready;
				if (Tools.IsBitSet(status, (b - 4)))
				{
					if (drivingCycle)
						monitor.Status = J1939MonitorStatus.TestStatus.Enabled;
					else
						monitor.Status = J1939MonitorStatus.TestStatus.Supported;
				}
				else
				{
					if (drivingCycle)
						monitor.Status = J1939MonitorStatus.TestStatus.Disabled;
					else
						monitor.Status = J1939MonitorStatus.TestStatus.NotSupported;
				}
				monitorsStatus[i] = monitor;
				i++;
			}

			Tracer.TraceVerboseLeaving();
			return monitorsStatus;
		}

		/// <summary>
		/// Every byte value gets a caption: 0 to 23 have named ones, 24 to 250 a generic one, and
		/// 251 to 255 another. Code 23 matches its own branch before the range test.
		/// </summary>
		private ObdComplianceStruct GetObdCompliance(byte code)
		{
			Tracer.TraceVerboseEntered();
			ObdComplianceStruct obdCompliance = new ObdComplianceStruct();
			obdCompliance.Code = code;

			if (code == 0)
				obdCompliance.Caption = "Reserved for assignment by SAE";
			else if (code == 1)
				obdCompliance.Caption = "OBD II (California Air Resources Board)";
			else if (code == 2)
				obdCompliance.Caption = "OBD (Federal, EPA)";
			else if (code == 3)
				obdCompliance.Caption = "OBD and OBD II";
			else if (code == 4)
				obdCompliance.Caption = "OBD I";
			else if (code == 5)
				obdCompliance.Caption = "Not intended to meet OBD II requirements";
			else if (code == 6)
				obdCompliance.Caption = "EOBD";
			else if (code == 7)
				obdCompliance.Caption = "EOBD and OBD II";
			else if (code == 8)
				obdCompliance.Caption = "EOBD and OBD";
			else if (code == 9)
				obdCompliance.Caption = "EOBD, OBD and OBD II";
			else if (code == 10)
				obdCompliance.Caption = "JOBD";
			else if (code == 11)
				obdCompliance.Caption = "JOBD and OBD II";
			else if (code == 12)
				obdCompliance.Caption = "JOBD and EOBD";
			else if (code == 13)
				obdCompliance.Caption = "JOBD, EOBD and OBD II";
			else if (code == 14)
				obdCompliance.Caption = "Heavy Duty Vehicles (EURO IV) B1";
			else if (code == 15)
				obdCompliance.Caption = "Heavy Duty Vehicles (EURO V) B2";
			else if (code == 16)
				obdCompliance.Caption = "Heavy Duty Vehicles (EURO EEC) C (gas engines)";
			else if (code == 17)
				obdCompliance.Caption = "Engine Manufacturer Diagnostics (EMD)";
			else if (code == 18)
				obdCompliance.Caption = "Engine Manufacturer Diagnostics Enhanced (EMD+)";
			else if (code == 19)
				obdCompliance.Caption = "Heavy Duty/On-Board Diagnostics Partial (CARB CCR 1971.1)";
			else if (code == 20)
				obdCompliance.Caption = "Heavy Duty/On-Board Diagnostics (CARB CCR 1971.1)";
			else if (code == 21)
				obdCompliance.Caption = "World Wide Harmonized OBD";
			else if (code == 22)
				obdCompliance.Caption = "OBD II (Califronia Air Resources Board 2007/2008 revisions)";
			else if (code == 23)
				obdCompliance.Caption = "Heavy Duty Vehicles (EURO IV / V, revisions specified in 2005 and 2006)";
			else if (code >= 23 && code <= 250)
				obdCompliance.Caption = "To be assigned by SAE/ISO";
			else if (code >= 251 && code <= 255)
				obdCompliance.Caption = "Per J1939-71 definition";

			// Traces the chosen caption for each decoded compliance byte.
			Tracer.TraceInformation("Obd Caption is " + obdCompliance.Caption);
			Tracer.TraceVerboseLeaving();
			return obdCompliance;
		}
		#endregion
	}
}

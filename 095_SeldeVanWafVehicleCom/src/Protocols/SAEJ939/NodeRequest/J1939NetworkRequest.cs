/*
 * Checks whether any J1939 node answers on the bus by sending a global request for the
 * address-claimed PGN through the engine and judging the reply. The constructor configures the
 * engine and takes the wait time from application settings. Execute runs the check synchronously
 * and returns the outcome as a bool. ExecuteAsync runs the same check on a named STA thread, which
 * CancelAsync can abort.
 */
namespace SeldeVan.Waf.VehicleCom.Protocols.SAEJ939.NodeRequest
{
	using System;
	using System.Threading;
	using Baf.Utility.Tracing;

	/// <summary>
	/// Checks whether any node responds on the network.
	/// </summary>
	internal class J1939NetworkRequest
	{
		private readonly IJ1939Engine j1939Engine;
		private Thread threadExecuter;

		public int NetworkDetectionTimeMs
		{
			get;
			set;
		}

		public IConnection Connection
		{
			get;
			set;
		}

		public J1939NetworkRequest(IConnection connection, IJ1939Engine j1939Engine)
		{
			Tracer.TraceVerboseEntered();
			this.Connection = connection;
			this.NetworkDetectionTimeMs = global::SeldeVan.Waf.VehicleCom.Properties.Settings.Default.J1939NetworkRequest_DefaultNetworkDetectionTimeoutMs;
			this.j1939Engine = j1939Engine;
			// The engine is configured here, before any request, so every request from this object
			// goes out with the diagnostic-tool source address and the default block timeout.
			this.j1939Engine.ClientAddress = J1939Definitions.SA_DIAGNOSTIC_TOOL_1;
			this.j1939Engine.BlockTimeout = J1939Definitions.DEFAULT_BLOCK_TIMEOUT;
			Tracer.TraceVerboseLeaving();
		}

		private bool ExecuteNetworkRequest()
		{
			Tracer.TraceVerboseEntered();

			try
			{
				if (this.Connection == null)
				{
					return false;
				}

				// Requests the address-claimed PGN at the global address and waits up to
				// NetworkDetectionTimeMs. Only the first reply is judged: an empty list gives
				// false, and so does an error flag on that entry, even if later entries are fine.
				var ackList = this.j1939Engine.RequestPgn(J1939Definitions.DA_GLOBAL_ADDRESS, J1939Definitions.DA_GLOBAL_ADDRESS, J1939Definitions.PGN_ADDRESS_CLAIMED, 6, this.NetworkDetectionTimeMs, false);
				if ((ackList.Count > 0) && !ackList[0].Error)
				{
					return true;
				}
			}
			catch (Exception exception)
			{
				// Any exception from the engine is traced and ends in false rather than reaching
				// the caller.
				Tracer.TraceException(exception);
			}

			Tracer.TraceVerboseLeaving();
			return false;
		}

		public bool Execute()
		{
			return this.ExecuteNetworkRequest();
		}

		public void  ExecuteAsync(object userState)
		{
			Tracer.TraceVerboseEntered();
			this.threadExecuter = new Thread(this.WorkerThread);
			this.threadExecuter.SetApartmentState(ApartmentState.STA);
			this.threadExecuter.Name = "SaeJ1939::ExecuteAsync()";
			this.threadExecuter.Start();
			Tracer.TraceVerboseLeaving();
		}

		public void  CancelAsync()
		{
			Tracer.TraceVerboseEntered();
			try
			{
				// Only a thread that is still running is aborted. The reference is cleared in
				// every case, so the next ExecuteAsync creates a new thread.
				if ((this.threadExecuter != null) && this.threadExecuter.IsAlive)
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
				this.threadExecuter = null;
			}

			Tracer.TraceVerboseLeaving();
		}

		private void WorkerThread()
		{
			this.ExecuteNetworkRequest();
		}
	}
}

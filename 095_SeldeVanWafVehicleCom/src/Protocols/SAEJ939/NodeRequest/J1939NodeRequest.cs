/*
 * Finds the J1939 nodes that answer a global address-claimed request and hands the list out both
 * as a return value and through events. ExecuteNodeRequest is the single path for this. It clears
 * the acknowledge cache and returns an empty result when there is no connection. It queries the
 * bus only when the properties carry the MidCaption flag, then raises ProgressChanged at 100
 * followed by AsyncOpCompleted. Execute calls it directly with no user state, while ExecuteAsync
 * stores the user state and runs it on a named STA thread, so the outcome reaches the caller only
 * through the events. Properties must be assigned before either run, because the flags are read
 * from them.
 */
namespace SeldeVan.Waf.VehicleCom.Protocols.SAEJ939.NodeRequest
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading;
	using Baf.Utility.Tracing;
	using Entities;
	using SeldeVan.Waf.VehicleCom.Commands;
	using SeldeVan.Waf.VehicleCom.Common.Error;
	using SeldeVan.Waf.VehicleCom.DataSource;
	using SeldeVan.Waf.VehicleCom.Protocols.SAEJ939.Results;
	using SeldeVan.Waf.VehicleCom.Results;
	using SeldeVan.Waf.VehicleCom.SaeJ1939;
	using SeldeVan.Waf.VehicleCom.SaeJ1939.Requests;

	/// <summary>
	/// Request of all nodes on the network
	/// </summary>
	internal class J1939NodeRequest : INodeRequest, ICommand
	{
		private readonly IJ1939AcknowledgeCache acknowledgeCache;
		private J1939NodeRequestProperties nodeRequestProperties;
		private readonly IJ1939Engine j1939Engine;
		private Thread threadExecuter;
		/// <summary>
		/// Caller token that is passed back unchanged in AsyncOpCompleted. Execute resets it to
		/// null, so a synchronous run never carries the token of an earlier asynchronous one.
		/// </summary>
		private object userState;

		public event EventHandler<NodeRequestAsyncCompletedArgs> AsyncOpCompleted;
		public event EventHandler<NodeRequestProgressChangedArgs> ProgressChanged;

		public IList<IDataSource> DataSources
		{
			get;
			private set;
		}

		public int NodeDetectionTimeMs
		{
			get;
			set;
		}

		public int Priority
		{
			get;
			set;
		}

		public IConnection Connection
		{
			get;
			set;
		}

		public INodeProperties Properties
		{
			get
			{
				return this.nodeRequestProperties;
			}

			set
			{
				// Only the Flags are copied, into a new instance. The assigned value must be a
				// J1939NodeRequestProperties, or the cast throws InvalidCastException.
				this.nodeRequestProperties = new J1939NodeRequestProperties(((J1939NodeRequestProperties)value).Flags);
			}
		}

		public J1939NodeRequest(IConnection connection, IJ1939AcknowledgeCache acknowledgeCache, IJ1939Engine j1939Engine)
		{
			this.DataSources = new List<IDataSource>();
			Tracer.TraceVerboseEntered();
			this.Connection = connection;
			this.acknowledgeCache = acknowledgeCache;
			this.NodeDetectionTimeMs = global::SeldeVan.Waf.VehicleCom.Properties.Settings.Default.J1939NodeRequest_DefaultNodeDetectionTimeoutMs;
			this.j1939Engine = j1939Engine;
			this.j1939Engine.ClientAddress = J1939Definitions.SA_DIAGNOSTIC_TOOL_1;
			this.j1939Engine.BlockTimeout = J1939Definitions.DEFAULT_BLOCK_TIMEOUT;
			Tracer.TraceVerboseLeaving();
		}

		private INodeResults ExecuteNodeRequest()
		{
			Tracer.TraceVerboseEntered();
			var results = new J1939NodeResults(null);
			try
			{
				// Cleared at the start of every run, so the cache holds nothing from an earlier
				// request.
				this.acknowledgeCache.Clear();

				var nodeList = new List<J1939Node>();
				if (this.Connection == null)
				{
					// With no connection the result holds an empty node list rather than null, and
					// completion is still raised.
					results = new J1939NodeResults(nodeList);
					this.OnAsyncOpCompleted(new NodeRequestAsyncCompletedArgs(results, null, false, this.userState));
					return results;
				}

				// Without the MidCaption flag no bus request is sent, and the result is an empty
				// list.
				if (this.nodeRequestProperties.HasFlag(J1939NodeProperties.MidCaption))
				{
					nodeList = this.GetJ1939NodeListWithMidCaption();
				}

				results = new J1939NodeResults(nodeList);
				// Progress is reported once, at 100 percent, carrying the complete list as INode
				// items.
				this.OnProgressChanged(new NodeRequestProgressChangedArgs(nodeList.OfType<INode>().ToList(), 100, null));
				this.OnAsyncOpCompleted(new NodeRequestAsyncCompletedArgs(results, null, false, this.userState));
			}
			catch (Exception exception)
			{
				// The returned result carries the exception wrapped in a FaultException. The event
				// instead gets a fresh result with no nodes, plus the raw exception.
				results = new J1939NodeResults(null, new List<FaultException> { new FaultException(null, exception) });
				this.OnAsyncOpCompleted(new NodeRequestAsyncCompletedArgs(new J1939NodeResults(null), exception, false, this.userState));
			}

			Tracer.TraceVerboseLeaving();
			return results;
		}

		private List<J1939Node> GetJ1939NodeListWithMidCaption()
		{
			var nodeList = new List<J1939Node>();
			var caption = string.Empty;

			var midFoundList = this.j1939Engine.RequestPgn(J1939Definitions.DA_GLOBAL_ADDRESS, J1939Definitions.DA_GLOBAL_ADDRESS, J1939Definitions.PGN_ADDRESS_CLAIMED, 6, this.NodeDetectionTimeMs, false);
			// Replies flagged as errors are skipped. Every other reply yields one node, built from
			// its source address.
			foreach (var message in midFoundList.Where(x => !x.Error))
			{
				var node = new J1939Node(message.SourceAddress);
				// Only the first data source is consulted, and it must be a J1939DataSource. With
				// no data source every caption stays empty; otherwise each node's caption is
				// looked up by its Mid.
				if (this.DataSources.Count > 0)
				{
					caption = ((J1939DataSource)this.DataSources[0]).GetNodeCaption(node.Mid);
				}

				node.MidCaption = caption;

				nodeList.Add(node);
			}

			return nodeList;
		}

		public INodeResults Execute()
		{
			this.userState = null;
			return this.ExecuteNodeRequest();
		}

		public void  ExecuteAsync(object userState)
		{
			Tracer.TraceVerboseEntered();
			this.userState = userState;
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
				if ((this.threadExecuter != null) && this.threadExecuter.IsAlive)
				{
					// Only a worker that is still running is aborted. The reference is cleared
					// afterwards in every case.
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

		protected virtual void OnAsyncOpCompleted(NodeRequestAsyncCompletedArgs eventArgs)
		{
			Tracer.TraceVerboseEntered();
			// Handlers are optional: with none attached, nothing is raised.
			if (this.AsyncOpCompleted != null)
			{
				this.AsyncOpCompleted(this, eventArgs);
			}

			Tracer.TraceVerboseLeaving();
		}

		protected virtual void OnProgressChanged(NodeRequestProgressChangedArgs eventArgs)
		{
			Tracer.TraceVerboseEntered();
			if (this.ProgressChanged != null)
			{
				this.ProgressChanged(this, eventArgs);
			}

			Tracer.TraceVerboseLeaving();
		}

		private void WorkerThread()
		{
			this.ExecuteNodeRequest();
		}
	}
}

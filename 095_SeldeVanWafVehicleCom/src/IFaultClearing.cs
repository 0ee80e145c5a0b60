namespace SeldeVan.Waf.VehicleCom
{
	using System;
	using System.Collections.Generic;
	using SeldeVan.Waf.VehicleCom.Commands;
	using SeldeVan.Waf.VehicleCom.Entities;
	using SeldeVan.Waf.VehicleCom.Protocols.SAEJ939;
	using SeldeVan.Waf.VehicleCom.Results;

	/// <summary>Interface for fault clearing.</summary>
	public interface IFaultClearing : ICommand
	{
		/// <summary>Event queue for all listeners interested in AsyncOpCompleted events.</summary>
		event EventHandler<FaultClearingAsyncCompletedArgs> AsyncOpCompleted;

		/// <summary>Event queue for all listeners interested in ProgressChanged events.</summary>
		event EventHandler<FaultClearingProgressChangedArgs> ProgressChanged;


		/// <summary>Gets or sets the connection.</summary>
		/// <value>The connection.</value>
		IConnection Connection
		{
			get; set;
		}


		/// <summary>Gets the data sources.</summary>
		/// <value>The data sources.</value>
		IList<IDataSource> DataSources { get; }


		/// <summary>Gets or sets the filter.</summary>
		/// <value>The filter.</value>
		IFaultFilter Filter
		{
			get; set;
		}


		/// <summary>Gets or sets the properties.</summary>
		/// <value>The properties.</value>
		IFaultProperties Properties
		{
			get; set;
		}


		/// <summary>Executes this object.</summary>
		/// <returns>A FaultClearingResults.</returns>
		IFaultClearingResults Execute();

		/// <summary>Executes the asynchronous action.</summary>
		/// <param name="userState">State of the user.</param>
		void ExecuteAsync(object userState);

		/// <summary>Adds a node.</summary>
		/// <param name="node">The node.</param>
		void AddNode(IJ1939Node node);

		/// <summary>Adds a range of nodes to 'j1939Nodes'.</summary>
		/// <param name="j1939Nodes">The j1939 nodes.</param>
		void AddNodes(IList<IJ1939Node> j1939Nodes);
	}
}

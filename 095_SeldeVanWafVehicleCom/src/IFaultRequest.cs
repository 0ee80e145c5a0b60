namespace SeldeVan.Waf.VehicleCom
{
	using System;
	using System.Collections.Generic;
	using SeldeVan.Waf.VehicleCom.Commands;
	using SeldeVan.Waf.VehicleCom.Entities;
	using SeldeVan.Waf.VehicleCom.Protocols.SAEJ939;
	using SeldeVan.Waf.VehicleCom.Results;

	/// <summary>A fault request.</summary>
	public interface IFaultRequest : ICommand
	{
		/// <summary>Event queue for all listeners interested in AsyncOpCompleted events.</summary>
		event EventHandler<FaultRequestAsyncCompletedArgs> AsyncOpCompleted;

		/// <summary>Event queue for all listeners interested in ProgressChanged events.</summary>
		event EventHandler<FaultRequestProgressChangedArgs> ProgressChanged;

		/// <summary>Gets or sets the node.</summary>
		/// <value>The node.</value>
		J1939Node Node { get; set; }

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
		/// <returns>An IFaultResults.</returns>
		IFaultResults Execute();

		/// <summary>Executes the asynchronous action.</summary>
		/// <param name="userState">State of the user.</param>
		void ExecuteAsync(object userState);
	}
}

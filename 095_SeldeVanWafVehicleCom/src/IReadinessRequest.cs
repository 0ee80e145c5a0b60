namespace SeldeVan.Waf.VehicleCom
{
	using System;
	using System.Collections.Generic;
	using SeldeVan.Waf.VehicleCom.Commands;
	using SeldeVan.Waf.VehicleCom.Entities;
	using SeldeVan.Waf.VehicleCom.Protocols.SAEJ939;
	using SeldeVan.Waf.VehicleCom.Results;

	/// <summary>A readiness request.</summary>
	public interface IReadinessRequest : ICommand
	{
		/// <summary>Event queue for all listeners interested in AsyncOpCompleted events.</summary>
		event EventHandler<ReadinessRequestAsyncCompletedArgs> AsyncOpCompleted;

		/// <summary>Event queue for all listeners interested in ProgressChanged events.</summary>
		event EventHandler<ReadinessRequestProgressChangedArgs> ProgressChanged;

		/// <summary>Gets or sets the node.</summary>
		/// <value>The node.</value>
		IJ1939Node Node { get; set; }

		/// <summary>Gets or sets the vehicle.</summary>
		/// <value>The vehicle.</value>
		IVehicle Vehicle {
			get; set;
		}

		/// <summary>Gets or sets the connection.</summary>
		/// <value>The connection.</value>
		IConnection Connection
		{
			get; set;
		}

		/// <summary>Gets the data sources.</summary>
		/// <value>The data sources.</value>
		IList<IDataSource> DataSources { get; }

		/// <summary>Gets or sets the properties.</summary>
		/// <value>The properties.</value>
		IReadinessProperties Properties { get; set; }

		/// <summary>Executes this object.</summary>
		/// <returns>A ReadinessResults.</returns>
		IReadinessResults Execute();

		/// <summary>Executes the asynchronous action.</summary>
		/// <param name="userState">State of the user.</param>
		void ExecuteAsync(object userState);
	}
}

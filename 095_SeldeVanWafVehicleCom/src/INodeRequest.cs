namespace SeldeVan.Waf.VehicleCom
{
	using System;
	using System.Collections.Generic;
	using SeldeVan.Waf.VehicleCom.Commands;
	using SeldeVan.Waf.VehicleCom.Entities;
	using SeldeVan.Waf.VehicleCom.Results;

	/// <summary>A node request.</summary>
	public interface INodeRequest : ICommand
	{
		/// <summary>Event queue for all listeners interested in AsyncOpCompleted events.</summary>
		event EventHandler<NodeRequestAsyncCompletedArgs> AsyncOpCompleted;

		/// <summary>Event queue for all listeners interested in ProgressChanged events.</summary>
		event EventHandler<NodeRequestProgressChangedArgs> ProgressChanged;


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
		INodeProperties Properties
		{
			get; set;
		}

		/// <summary>Executes this object.</summary>
		/// <returns>A NodeResults.</returns>
		INodeResults Execute();

		/// <summary>
		/// Executes the asynchronous action.
		/// </summary>
		/// <param name="userState">State of the user.</param>
		void ExecuteAsync(object userState);
	}
}

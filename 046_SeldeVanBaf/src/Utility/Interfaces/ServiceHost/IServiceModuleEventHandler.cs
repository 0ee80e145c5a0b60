namespace SeldeVan.Baf.Utility.Interfaces.ServiceHost
{
	using System;
	using System.ServiceModel;

	/// <summary>
	/// Defines the extended service module event handler interface.
	/// </summary>
	public interface IServiceModuleEventHandler
	{
		/// <summary>
		/// Enables an extended service module to perform actions when the service is about to start.
		/// </summary>
		/// <param name="serviceType">Service type.</param>
		void BeforeStart(Type serviceType);

		/// <summary>
		/// Enables an extended service module to perform actions when
		/// the service has started and is about to be opened.
		/// </summary>
		/// <param name="serviceType">Service type.</param>
		/// <param name="host">Service host.</param>
		void AfterStart(Type serviceType, ServiceHost host);

		/// <summary>
		/// Enables an extended service module to perform actions when the service is about to close.
		/// </summary>
		/// <param name="serviceType">Service type.</param>
		/// <param name="host">Service host.</param>
		void BeforeStop(Type serviceType, ServiceHost host);

		/// <summary>
		/// Enables an extended service module to perform actions when the service has stopped.
		/// </summary>
		/// <param name="serviceType">Service type.</param>
		void AfterStop(Type serviceType);
	}
}

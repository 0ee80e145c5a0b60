using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Practices.Unity;

namespace SeldeVan.TechTool.ServiceWrapper.Factories
{
	/// <summary>
	/// Allow containers to be queried for registered types and mappings.
	/// </summary>
	public class QueryableContainerExtension : UnityContainerExtension
	{
		private readonly List<RegisterEventArgs> registrations = new List<RegisterEventArgs>();
		private readonly List<RegisterInstanceEventArgs> instanceRegistrations = new List<RegisterInstanceEventArgs>();

		/// <summary>
		/// Gets the registrations.
		/// </summary>
		/// <value>
		/// The registrations.
		/// </value>
		public IList<RegisterEventArgs> Registrations
		{
			get { return new ReadOnlyCollection<RegisterEventArgs>(registrations); }
		}

		/// <summary>
		/// Gets the instance registrations.
		/// </summary>
		/// <value>
		/// The instance registrations.
		/// </value>
		public IList<RegisterInstanceEventArgs> InstanceRegistrations
		{
			get { return new ReadOnlyCollection<RegisterInstanceEventArgs>(instanceRegistrations); }
		}

		/// <summary>
		/// Check whether the type T has been registered.
		/// </summary>
		/// <typeparam name="TFrom">The type to check.</typeparam>
		/// <typeparam name="TTo">The type to check.</typeparam>
		/// <returns>
		/// True if type T is registered, otherwise false.
		/// </returns>
		public bool IsTypeRegistered<TFrom, TTo>()
		{
			return registrations.Exists(e => (e.TypeFrom == typeof(TFrom)) && (e.TypeTo == typeof(TTo)));
		}

		/// <summary>
		/// Check whether the type T has been registered.
		/// </summary>
		/// <typeparam name="TFrom">The type to check.</typeparam>
		/// <returns>
		/// True if type T is registered, otherwise false.
		/// </returns>
		public bool IsTypeRegistered<TFrom>()
		{
			return registrations.Exists(e => (e.TypeFrom == typeof(TFrom)));
		}

		/// <summary>
		/// Initial the container with this extension's functionality.
		/// </summary>
		protected override void Initialize()
		{
			Context.Registering += (s, e) => registrations.Add(e);
			Context.RegisteringInstance += (s, e) => instanceRegistrations.Add(e);
		}
	}
}

using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;

namespace SeldeVan.TechTool.ServiceWrapper.Factories
{
	/// <summary>
	/// IoC container for wrapper.
	/// </summary>
	public class ServiceWrapperUnityContainer : UnityContainer
	{
		private readonly QueryableContainerExtension queryableContainerExtension = new QueryableContainerExtension();

		/// <summary>
		/// Initialises a new instance of the <see cref="ServiceWrapperUnityContainer" /> class.
		/// </summary>
		public ServiceWrapperUnityContainer()
		{
			AddExtension(queryableContainerExtension);
		}

		/// <summary>
		/// Gets the queryable container extension.
		/// </summary>
		/// <value>
		/// The queryable container extension.
		/// </value>
		public QueryableContainerExtension QueryableContainerExtension
		{
			get { return queryableContainerExtension; }
		}

		/// <summary>
		/// Searches for all types that are mapped to the given type.
		/// </summary>
		/// <param name="sourceType">Type of object for which to find any mappings for.</param>
		/// <returns>List of registered types</returns>
		public IList<Type> GetMappedTypes(Type sourceType)
		{
			return queryableContainerExtension.Registrations.Where(r => r.TypeFrom == sourceType).Select(r => r.TypeTo).ToList();
		}

		/// <summary>
		/// Searches for all types that are mapped to the given type and whose mapping name starts with the specified string.
		/// </summary>
		/// <param name="sourceType">Type of object for which to find any mappings for.</param>
		/// <param name="mappingName">Value on which to filter the mapping name i.e. actual mapping name begins with this value.</param>
		/// <returns>List of registered types</returns>
		public IList<Type> GetMappedTypesStartingWithMappingName(Type sourceType, string mappingName)
		{
			return queryableContainerExtension.Registrations
			                                  .Where(r => sourceType.FullName.StartsWith(r.TypeFrom.FullName, StringComparison.InvariantCultureIgnoreCase) &&
			                                              (r.Name ?? string.Empty).StartsWith(mappingName, StringComparison.InvariantCultureIgnoreCase))
			                                  .OrderBy(r => r.Name)
			                                  .Select(r => r.TypeTo)
			                                  .ToList();
		}

		/// <summary>
		/// Searches for all types that are mapped to the given type and whose mapping name matches the value of <paramref name="mappingName"/>.
		/// </summary>
		/// <param name="sourceType">Type of object for which to find any mappings for.</param>
		/// <param name="mappingName">Value on which to filter the mapping name i.e. actual mapping name equals this value exactly.</param>
		/// <returns>List of registered types</returns>
		public IList<Type> GetMappedTypesWithMappingName(Type sourceType, string mappingName)
		{
			return queryableContainerExtension.Registrations
			                                  .Where(r => sourceType.FullName.StartsWith(r.TypeFrom.FullName, StringComparison.InvariantCultureIgnoreCase) &&
			                                              string.Equals(r.Name, mappingName, StringComparison.InvariantCultureIgnoreCase))
			                                  .OrderBy(r => r.Name)
			                                  .Select(r => r.TypeTo)
			                                  .ToList();
		}

		/// <summary>
		/// Gets the first registered mapped type for given source type whose mapping name begins with the given mapping name value if one exists, or null.
		/// </summary>
		/// <param name="sourceType">Type of object for which to find any mappings for.</param>
		/// <param name="mappingName">Value on which to filter the mapping name i.e. actual mapping name begins with this value.</param>
		/// <returns>Type if mapping found, otherwise returns null.</returns>
		public Type GetMappedTypeStartingWithMappingName(Type sourceType, string mappingName)
		{
			return GetMappedTypesStartingWithMappingName(sourceType, mappingName).FirstOrDefault();
		}

		/// <summary>
		/// Gets the first registered mapped type for given source type whose mapping name matches the given mapping name value if one exists, or null.
		/// </summary>
		/// <param name="sourceType">Type of object for which to find any mappings for.</param>
		/// <param name="mappingName">Value on which to filter the mapping name i.e. actual mapping name equals this value exactly.</param>
		/// <returns>Type if mapping found, otherwise returns null.</returns>
		public Type GetMappedTypeWithMappingName(Type sourceType, string mappingName)
		{
			return GetMappedTypesWithMappingName(sourceType, mappingName).FirstOrDefault();
		}
	}
}

using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using SeldeVan.TechTool.ServiceWrapper.Factories;

namespace SeldeVan.TechTool.ServiceWrapper.SecurityStrategies
{
	/// <summary>
	/// Allows a way to create a security strategy instance for a service client without breaking dependency rules.
	/// </summary>
	public class SecurityStrategyFactory : FactoryBase<ISecurityStrategy>, ISecurityStrategyFactory
	{
		/// <summary>
		/// Creates instance of object 
		/// </summary>
		/// <param name="key">a key to use to instantiate a class</param>
		/// <returns>
		/// Composite security strategy holding all matching registered strategies
		/// </returns>
		public override ISecurityStrategy Create(object key)
		{
			if (key == null)
			{
				throw new ArgumentNullException("key");
			}

			var keyTokens = key.ToString().Split('#').Distinct().ToList();
			var container = GetUnityContainer(ContainerName);

			IList<Type> registeredServiceSecurityTypes = new List<Type>();
			if (keyTokens.Count >= 2)
			{
				registeredServiceSecurityTypes = container.GetMappedTypesStartingWithMappingName(typeof(ISecurityStrategy), keyTokens[1]);
			}

			IList<Type> defaultServiceSecurityTypes = new List<Type>();
			if (keyTokens.Count >= 1)
			{
				defaultServiceSecurityTypes = container.GetMappedTypesStartingWithMappingName(typeof(ISecurityStrategy), keyTokens[0]);
			}

			var allTypes = registeredServiceSecurityTypes.Concat(defaultServiceSecurityTypes).Distinct();

			var compositeSecurityStrategy = new CompositeSecurityStrategy();
			foreach (var type in allTypes)
			{
				var instance = (ISecurityStrategy)container.Resolve(type);
				compositeSecurityStrategy.Add(instance);
			}

			return compositeSecurityStrategy;
		}
	}
}

/*
 * Holds configured initializer modules: the configuration system creates each entry through
 * CreateNewElement and files it under GetElementKey's key, and the indexers cast entries back to
 * ServiceInitializerModule.
 */
using System.Configuration;

namespace SeldeVan.Waf.Initializers.ConfigurationSections
{
	public class ServiceInitializerModuleCollection : ConfigurationElementCollection
	{
		public ServiceInitializerModule this[uint index] { get { return (ServiceInitializerModule)(BaseGet(index)); } }
		public ServiceInitializerModule this[string key] { get { return (ServiceInitializerModule)(BaseGet(key)); } }
		protected override ConfigurationElement CreateNewElement() { return new ServiceInitializerModule(); }
		/// <summary>
		/// Alias is the key the string indexer searches by.
		/// </summary>
		protected override object GetElementKey(ConfigurationElement element) { return ((ServiceInitializerModule)element).Alias; }
	}
}

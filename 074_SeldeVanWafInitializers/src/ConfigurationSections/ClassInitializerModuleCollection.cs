using System.Configuration;

namespace SeldeVan.Waf.Initializers.ConfigurationSections
{
	/// <summary>
	/// Holds the configured class initializers (the &lt;classInitializers&gt; of &lt;initializerManager&gt;), keyed by alias.
	/// </summary>
	public class ClassInitializerModuleCollection : ConfigurationElementCollection
	{
		public ClassInitializerModule this[uint index] { get { return (ClassInitializerModule)(BaseGet((int)index)); } }
		public ClassInitializerModule this[string key] { get { return (ClassInitializerModule)(BaseGet(key)); } }
		protected override ConfigurationElement CreateNewElement() { return new ClassInitializerModule(); }
		protected override object GetElementKey(ConfigurationElement element) { return ((ClassInitializerModule)element).Alias; }
	}
}

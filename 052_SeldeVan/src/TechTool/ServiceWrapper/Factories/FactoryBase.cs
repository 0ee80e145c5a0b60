using SeldeVan.TechTool.ServiceWrapper.Properties;

namespace SeldeVan.TechTool.ServiceWrapper.Factories
{
	/// <summary>
	/// Abstract base class for Factory interfaces, providing a template
	/// for initialising IoC containers.
	/// </summary>
	/// <typeparam name="T">
	/// Value of T for Create
	/// </typeparam>
	public abstract class FactoryBase<T> : UnityFactoryBase<T>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="FactoryBase{T}"/> class.
		/// </summary>
		protected FactoryBase()
		{
			InitializeUnityContainers(GetExecutingAssemblyLocation(), Settings.Default.UnityConfigSource);
		}
	}
}

namespace SeldeVan.TechTool.ServiceWrapper.Interceptors
{
	/// <summary>
	/// Implements IProxyFactory.
	/// </summary>
	public class ProxyFactory : IProxyFactory
	{
		/// <summary>
		/// <para>Creates a generic class proxy.</para>
		/// <para>Using this method ensures that the Service Wrapper will return a valid IProxy.</para>
		/// <para>The Proxy will return the generic class proxy.</para>
		/// </summary>
		/// <typeparam name="TInterceptable">The type of the class to create a proxy</typeparam>
		/// <returns>The object and result of creating the proxy.</returns>
		public IProxy<TInterceptable> CreateProxy<TInterceptable>()
		{
			return new Proxy<TInterceptable>();
		}
	}
}

namespace SeldeVan.TechTool.ServiceWrapper.Interceptors
{
	/// <summary>
	/// <para>Contains methods to access a unity containing registered ProxyClient instances creating a dynamic proxy for an object.</para>
	/// <para>It allows the configuration of proxies to objects.</para>
	/// </summary>
	public interface IProxyFactory
	{
		/// <summary>
		/// <para>Creates a generic class proxy.</para>
		/// <para>Using this method ensures that the Service Wrapper will return a valid IProxy.</para>
		/// <para>The Proxy will return the generic class proxy.</para>
		/// </summary>
		/// <typeparam name="TInterceptable">The type of the class to create a proxy</typeparam>
		/// <returns>The object and result of creating the proxy.</returns>
		IProxy<TInterceptable> CreateProxy<TInterceptable>();
	}
}

using System;

namespace SeldeVan.TechTool.ServiceWrapper.Interceptors
{
	/// <summary>
	/// <para>Contains methods to access a unity containing registered ProxyClient instances creating a dynamic proxy for an object.</para>
	/// <para>It allows the configuration of proxies to objects.</para>
	/// </summary>
	/// <typeparam name="TInterceptable">The type of object to be proxied.</typeparam>
	public interface IProxy<TInterceptable> : IDisposable
	{
		/// <summary>
		/// <para>Raised when any method on an object is executed.</para>
		/// <para>The object is created by the Create method in the ProxyFactory. 
		/// The Object property will hold the newly created instance that will be used in generating a proxy.</para>
		/// </summary>
		event MethodExecutionEventHandler MethodExecuted;

		/// <summary>
		/// Gets the object that is to be proxied
		/// </summary>
		TInterceptable Object { get; }
	}
}

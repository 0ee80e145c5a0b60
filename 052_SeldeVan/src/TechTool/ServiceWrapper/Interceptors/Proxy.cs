using System;
using System.Reflection;
using Castle.DynamicProxy;

namespace SeldeVan.TechTool.ServiceWrapper.Interceptors
{
	/// <summary>
	/// Intercepts method calls to an implementation class of the given TInterceptable 
	/// implementation. In this case, it can intercept calls to an WCF service interface. 
	/// </summary>
	/// <typeparam name="TInterceptable">the interface type of the implementation class to intercept</typeparam>
	public class Proxy<TInterceptable> : IProxy<TInterceptable>
	{
		private bool isDisposed;

		/// <summary>
		/// Occurs when [intercepted method].
		/// </summary>
		public event MethodExecutionEventHandler MethodExecuted;

		/// <summary>
		/// Gets the object.
		/// </summary>
		public TInterceptable Object { get; private set; }

		/// <summary>
		/// Together these properties create a proxy that will intercept calls on the interface.
		/// </summary>
		private ProxyGenerator proxyGenerator = new ProxyGenerator();

		/// <summary>
		/// Together these properties create a proxy that will intercept calls on the interface.
		/// </summary>
		private MethodInterceptor interceptor = new MethodInterceptor();

		/// <summary>
		/// Initialises a new instance of the <see cref="Proxy{TInterceptable}" /> class.
		/// </summary>
		public Proxy()
		{
			// an object class is used as the base type of the proxy that implements the interface
			Object = (TInterceptable) proxyGenerator.CreateClassProxy(typeof(object), new[] { typeof(TInterceptable) }, ProxyGenerationOptions.Default, interceptor);
			interceptor.MethodExecuted += InterceptorOnMethodExecuted;
		}

		/// <summary>
		/// Raises the <see cref="E:MethodExecuted" /> event.
		/// </summary>
		/// <param name="methodInfo">method information</param>
		/// <param name="args">The arguments.</param>
		private void RaiseMethodExecuted(MethodInfo methodInfo, params object[] args)
		{
			var handler = MethodExecuted;

			if (handler != null)
			{
				handler(this, new MethodExecutionEventArgs(methodInfo, args));
			}
		}

		/// <summary>
		/// Releases the resources used by the <see cref="Proxy{TInterceptable}" />.
		///   <para>This method disposes the object.</para>
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases unmanaged resources and performs other cleanup operations before the
		///   <see cref="Proxy{TInterceptable}" /> is reclaimed by garbage collection.
		/// </summary>
		~Proxy()
		{
			Dispose(false);
		}

		/// <summary>
		/// Destroys this instance's object and change this instance's disposed state.
		/// </summary>
		/// <param name="isDisposing">whether or not this instance is being disposed</param>
		private void Dispose(bool isDisposing)
		{
			if (isDisposed)
			{
				return;
			}

			if (!isDisposing)
			{
				return;
			}

			if (interceptor != null)
			{
				interceptor.MethodExecuted -= InterceptorOnMethodExecuted;
				interceptor = null;
			}

			proxyGenerator = null;

			isDisposed = true;
		}

		/// <summary>
		/// Relays the interceptor's method executed event.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="eventArgs">The <see cref="MethodExecutionEventArgs"/> instance containing the event data.</param>
		private void InterceptorOnMethodExecuted(object sender, MethodExecutionEventArgs eventArgs)
		{
			RaiseMethodExecuted(eventArgs.MethodInfo, eventArgs.Args);
		}
	}
}

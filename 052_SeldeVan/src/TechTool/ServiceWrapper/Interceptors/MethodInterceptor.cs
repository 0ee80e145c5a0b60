using Castle.DynamicProxy;
using System.Reflection;

namespace SeldeVan.TechTool.ServiceWrapper.Interceptors
{
	/// <summary>
	///   Intercepts method calls.
	/// </summary>
	public class MethodInterceptor : Castle.DynamicProxy.IInterceptor
	{
		/// <summary>
		/// Occurs when [method executing].
		/// </summary>
		public event MethodExecutionEventHandler MethodExecuting;

		/// <summary>
		/// Occurs when [method executed].
		/// </summary>
		public event MethodExecutionEventHandler MethodExecuted;

		/// <summary>
		/// <para>Raises the <see cref="E:MethodExecuting"/> event.</para>
		/// </summary>
		/// <param name="methodInfo">method information</param>
		/// <param name="args">The arguments.</param>
		private void RaiseMethodExecuting(MethodInfo methodInfo, params object[] args)
		{
			var handler = MethodExecuting;

			if (handler != null)
			{
				handler(this, new MethodExecutionEventArgs(methodInfo, args));
			}
		}

		/// <summary>
		/// <para>Raises the <see cref="E:MethodExecuted"/> event.</para>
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
		/// Assign this method to the invocation to intercept and
		/// allow for method to occur when events are raised.
		/// </summary>
		/// <param name="invocation">The <see cref="T:IInvocation"/></param>
		public void Intercept(IInvocation invocation)
		{
			MethodInfo methodInfo = invocation.Method;
			object[] args = invocation.Arguments;

			RaiseMethodExecuting(methodInfo, args);
			RaiseMethodExecuted(methodInfo, args);
		}
	}
}

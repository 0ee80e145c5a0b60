using System;
using System.Reflection;

namespace SeldeVan.TechTool.ServiceWrapper.Interceptors
{
	/// <summary>
	/// Event argument for intercepted methods.
	/// </summary>
	public class MethodExecutionEventArgs : EventArgs
	{
		/// <summary>
		/// Initialises a new instance of the <see cref="MethodExecutionEventArgs" /> class.
		/// </summary>
		/// <param name="methodInfo">method's reflection information</param>
		/// <param name="args">parameters to method</param>
		public MethodExecutionEventArgs(MethodInfo methodInfo, params object[] args)
		{
			MethodInfo = methodInfo;
			Args = args;
		}

		/// <summary>
		/// Gets the method info.
		/// </summary>
		/// <value>
		/// The method info.
		/// </value>
		public MethodInfo MethodInfo { get; private set; }

		/// <summary>
		/// Gets the arguments.
		/// </summary>
		/// <value>
		/// The arguments.
		/// </value>
		public object[] Args { get; private set; }
	}
}

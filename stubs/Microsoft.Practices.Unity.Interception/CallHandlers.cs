// Stand-in for Microsoft.Practices.Unity.Interception (Unity.Interception 3.0, namespace
// Microsoft.Practices.Unity.InterceptionExtension): the call-handler contract that interceptors run around a call:
// HandlerAttribute, ICallHandler, IMethodInvocation, IMethodReturn and the pipeline delegates.
using System;
using System.Reflection;

namespace Microsoft.Practices.Unity.InterceptionExtension
{
	/// <summary>Invokes the next handler in the pipeline (or the target at its end).</summary>
	public delegate IMethodReturn InvokeHandlerDelegate(IMethodInvocation input, GetNextHandlerDelegate getNext);

	/// <summary>Gets the next handler of the pipeline.</summary>
	public delegate InvokeHandlerDelegate GetNextHandlerDelegate();

	public interface ICallHandler
	{
		IMethodReturn Invoke(IMethodInvocation input, GetNextHandlerDelegate getNext);

		/// <summary>Place in the pipeline: ordered handlers (1, 2, ...) run first, those with 0 after them.</summary>
		int Order { get; set; }
	}

	/// <summary>One intercepted call.</summary>
	public interface IMethodInvocation
	{
		object Target { get; }

		MethodBase MethodBase { get; }

		/// <summary>The call's arguments, in parameter order (ref/out values are read back from here).</summary>
		object[] Arguments { get; }

		IMethodReturn CreateMethodReturn(object returnValue, params object[] outputs);

		IMethodReturn CreateExceptionMethodReturn(Exception ex);
	}

	/// <summary>The outcome of an intercepted call: a return value or an exception.</summary>
	public interface IMethodReturn
	{
		object ReturnValue { get; set; }

		Exception Exception { get; set; }
	}

	/// <summary>Put on an interface, class or member to run the handler it creates around each call.</summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property, Inherited = true, AllowMultiple = true)]
	public abstract class HandlerAttribute : Attribute
	{
		public abstract ICallHandler CreateHandler(IUnityContainer container);

		public int Order { get; set; }
	}
}

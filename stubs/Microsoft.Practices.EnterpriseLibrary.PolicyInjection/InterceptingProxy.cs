// Stand-in for Microsoft.Practices.EnterpriseLibrary.PolicyInjection (Enterprise Library Policy Injection block):
// the transparent-proxy interceptor; each call goes through its handler pipeline and ends in a call on the target.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Microsoft.Practices.Unity.InterceptionExtension;

namespace Microsoft.Practices.EnterpriseLibrary.PolicyInjection
{
	internal sealed class InterceptingProxy : RealProxy
	{
		private readonly object target;

		public InterceptingProxy(Type type, object target)
			: base(type)
		{
			this.target = target;
		}

		public override IMessage Invoke(IMessage msg)
		{
			IMethodCallMessage call = (IMethodCallMessage)msg;
			MethodBase method = call.MethodBase;
			object[] arguments = call.Args;

			if (method.DeclaringType == typeof(object) || method.DeclaringType == typeof(MarshalByRefObject))
			{
				return Return(CallTarget(new MethodInvocation(target, method, arguments), null), call);
			}

			IList<ICallHandler> handlers = PolicyInjection.HandlersFor(method, target);
			MethodInvocation invocation = new MethodInvocation(target, method, arguments);
			int next = 0;
			GetNextHandlerDelegate getNext = null;
			getNext = () =>
			{
				if (next < handlers.Count)
				{
					ICallHandler handler = handlers[next++];
					return handler.Invoke;
				}
				return CallTarget;
			};

			IMethodReturn result = getNext()(invocation, getNext);
			return Return(result, call);
		}

		private static IMethodReturn CallTarget(IMethodInvocation input, GetNextHandlerDelegate getNext)
		{
			try
			{
				object value = input.MethodBase.Invoke(input.Target, input.Arguments);
				return input.CreateMethodReturn(value, input.Arguments);
			}
			catch (TargetInvocationException ex)
			{
				return input.CreateExceptionMethodReturn(ex.InnerException);
			}
		}

		private static IMessage Return(IMethodReturn result, IMethodCallMessage call)
		{
			if (result.Exception != null)
			{
				return new ReturnMessage(result.Exception, call);
			}

			MethodReturn ours = result as MethodReturn;
			object[] outputs = (ours != null ? ours.Outputs : null) ?? call.Args;
			return new ReturnMessage(result.ReturnValue, outputs, outputs.Length, call.LogicalCallContext, call);
		}

		private sealed class MethodInvocation : IMethodInvocation
		{
			public MethodInvocation(object target, MethodBase methodBase, object[] arguments)
			{
				Target = target;
				MethodBase = methodBase;
				Arguments = arguments;
			}

			public object Target { get; private set; }

			public MethodBase MethodBase { get; private set; }

			public object[] Arguments { get; private set; }

			public IMethodReturn CreateMethodReturn(object returnValue, params object[] outputs)
			{
				return new MethodReturn { ReturnValue = returnValue, Outputs = outputs };
			}

			public IMethodReturn CreateExceptionMethodReturn(Exception ex)
			{
				return new MethodReturn { Exception = ex };
			}
		}

		private sealed class MethodReturn : IMethodReturn
		{
			public object ReturnValue { get; set; }

			public Exception Exception { get; set; }

			public object[] Outputs { get; set; }
		}
	}
}

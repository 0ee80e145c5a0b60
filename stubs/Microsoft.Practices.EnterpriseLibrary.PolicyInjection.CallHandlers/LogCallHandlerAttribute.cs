// Stand-in for the Enterprise Library policy injection log call handler (EnterpriseLibrary.PolicyInjection call
// handlers, not served here), in the namespace its callers (075) import: each intercepted call is written to the
// trace before and after it runs, under the caller's application name.
using System.Diagnostics;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.InterceptionExtension;

namespace Microsoft.Practices.EnterpriseLibrary.PolicyInjection
{
	public class LogCallHandlerAttribute : HandlerAttribute
	{
		public string ApplicationName { get; set; }

		public override ICallHandler CreateHandler(IUnityContainer container)
		{
			return new LogCallHandler { ApplicationName = ApplicationName, Order = Order };
		}
	}

	public class LogCallHandler : ICallHandler
	{
		public string ApplicationName { get; set; }

		public int Order { get; set; }

		public IMethodReturn Invoke(IMethodInvocation input, GetNextHandlerDelegate getNext)
		{
			string call = input.MethodBase.DeclaringType.Name + "." + input.MethodBase.Name;
			Trace.WriteLine(string.Format("{0}: calling {1}", ApplicationName, call));

			IMethodReturn result = getNext()(input, getNext);

			if (result.Exception != null)
			{
				Trace.WriteLine(string.Format("{0}: {1} threw {2}: {3}", ApplicationName, call, result.Exception.GetType().Name, result.Exception.Message));
			}
			else
			{
				Trace.WriteLine(string.Format("{0}: {1} returned", ApplicationName, call));
			}

			return result;
		}
	}
}

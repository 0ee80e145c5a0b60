// Stand-in for SeldeVan.Baf.Utility.ServiceContracts.AuthorizationMethodBehaviourAttribute (the base framework's
// authorization call behaviour, not in this repository), written from its callers (075's policy-injected managers
// and presenters). Nothing in the repository says what it checks, so the handler lets every call through.
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.InterceptionExtension;

namespace SeldeVan.Baf.Utility.ServiceContracts
{
	public class AuthorizationMethodBehaviourAttribute : HandlerAttribute
	{
		public override ICallHandler CreateHandler(IUnityContainer container)
		{
			return new AuthorizationMethodBehaviourHandler { Order = Order };
		}

		private sealed class AuthorizationMethodBehaviourHandler : ICallHandler
		{
			public int Order { get; set; }

			public IMethodReturn Invoke(IMethodInvocation input, GetNextHandlerDelegate getNext)
			{
				return getNext()(input, getNext);
			}
		}
	}
}

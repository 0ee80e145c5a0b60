/*
 * Supplies a Unity interception attribute and call handler that stop an intercepted call unless
 * the security adapter reports both online and connected; the attribute passes its Order to each
 * handler it creates.
 */
using SeldeVan.Baf;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.SecurityDomain;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.SecurityDomain.Exceptions;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.InterceptionExtension;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.Handlers
{

    [System.AttributeUsage(System.AttributeTargets.All, Inherited = true, AllowMultiple = true)]
    internal class IsOnlineAndConnectedAttribute : HandlerAttribute
    {
        public override ICallHandler CreateHandler(IUnityContainer container)
        {
            return new IsOnlineAndConnectedHandler { Order = this.Order };
        }

    }

    public class IsOnlineAndConnectedHandler : ICallHandler
    {
        public IMethodReturn Invoke(IMethodInvocation input, GetNextHandlerDelegate getNext)
        {

            var securityAdapter = AdapterFactory.Create<ISecurityAdapter>();
            // IsConnected is asked only when IsOnline is true. On failure a ConnectionException is
            // returned as the call's result instead of being thrown, so the rest of the chain and
            // the target method do not run.
            if (!securityAdapter.IsOnline() || !securityAdapter.IsConnected())
            {
                return input.CreateExceptionMethodReturn(new ConnectionException
                    ("Connection to the central systems failed"));
            }

            return getNext()(input, getNext);
        }

        public int Order { get; set; }
    }
}

using System;
using System.Diagnostics;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.InterceptionExtension;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Common.Diagnostics
{
    /// <summary>
    /// Simple class that intercepts each call and traces entry, exit and elapsed time.
    /// Calls to methods decorated with this attribute are traced before / after execution.
    /// </summary>
    [DebuggerStepThrough]
    [AttributeUsage(AttributeTargets.All, Inherited = true, AllowMultiple = true)]
    public sealed class TraceAttribute : HandlerAttribute
    {
        public override ICallHandler CreateHandler(IUnityContainer container)
        {
            return new TraceHandler { Order = Order };
        }
    }
}

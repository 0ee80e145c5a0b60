using System.Diagnostics;
using Microsoft.Practices.Unity.InterceptionExtension;
using SeldeVan.Waf.Utility;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Common.Diagnostics
{
    /// <summary>
    /// Intercepts requests and traces entry, exit and elapsed time of the called method.
    /// </summary>
    [DebuggerStepThrough]
    public class TraceHandler : ICallHandler
    {

        /// <summary>
        /// Implementation of <see cref="ICallHandler.Invoke"/>.
        /// </summary>
        public IMethodReturn Invoke(IMethodInvocation input, GetNextHandlerDelegate getNext)
        {
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();
                
                string InstanceName = input.Target.GetType().Name;
                string MethodName = input.MethodBase.Name;


                Tracer.TraceVerboseEnteredTM(InstanceName,MethodName);
                IMethodReturn result = getNext()(input, getNext);

                stopwatch.Stop();

                Tracer.TraceVerboseTM(InstanceName, MethodName, string.Format("Elapsed time: {0} ms", stopwatch.ElapsedMilliseconds));
                
                Tracer.TraceVerboseLeavingTM(InstanceName, MethodName);
                return result;
        }

        /// <summary>
        /// Implementation of <see cref="ICallHandler.Order"/>.
        /// </summary>
        public int Order { get; set; }
    }
}

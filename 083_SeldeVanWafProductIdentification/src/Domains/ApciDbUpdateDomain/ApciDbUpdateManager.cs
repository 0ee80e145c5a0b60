using System.Windows.Threading;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ProductIdentification.Ui.Presenters;
using SeldeVan.Waf.Ui.Common.Threading;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ApciDbUpdateDomain
{
    /// <summary>
    /// This class handles the Apci DB update flags 
    /// </summary>
    public class ApciDbUpdateManager : IApciDbUpdateManager
    {
        /// <summary>
        /// Flag indicates whether the Apci DB update process has been executed.
        /// </summary>
        public bool IsApciDbUpdateExecuted { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        internal ApciDbUpdateManager(IApplicationPortal applicationPortal, IExecutionContext executionContext)
        {
            this.applicationPortal = applicationPortal;
            this.executionContext = executionContext;
        }

        /// <summary>
        /// This method will pause the thread execution until the Apci DB update process is completed.
        /// </summary>
        public void AwaitApciUpdateProcess()
        {
            Tracer.TraceVerboseEntered();

            bool isRunning = true;
            while (isRunning)
            {
                var callbackDone = new System.Threading.ManualResetEventSlim(false);
                executionContext.BeginInvoke(() =>
                 {
                     isRunning = applicationPortal.IsApciDbUpdateRunning(false) || applicationPortal.IsApciDbUpdateRunning(true);
                     callbackDone.Set();
                 }, DispatcherPriority.ContextIdle);
                callbackDone.Wait();

                if (isRunning)
                {
                    //Wait for this thread to contime its execution
                    System.Threading.Thread.Sleep(1000);
                }
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Executing application portal method through WPF Dispatcher
        /// </summary>
        private readonly IApplicationPortal applicationPortal;
        private readonly IExecutionContext executionContext;
    }
}

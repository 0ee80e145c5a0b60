/*
 * Waits the configured swap delay before a forced swap and aborts with a cancellation exception if
 * shutdown is signalled during that wait. Once the swap is done, control returns to the Idle
 * state.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.State
{
   using SeldeVan.Baf.Utility.Tracing;
   using SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.State.ReportSwap;

    internal class SwapForced : SwapBase
    {
        #region Constructor
        public SwapForced(IReportSwapStrategy reportSwapStrategy) : base(reportSwapStrategy, true)
        {
        }
        #endregion // Constructor

        protected override bool WaitAndRetry(IOrchestratorContext context)
        {
            // Seconds become milliseconds for the wait, so a setting of 30 gives 30000.
            int waitTimeInMilliSec = context.Settings.WaitAndRetrySwapTimerInSeconds * 1000;

            // WaitOne returns true only if shutdown is signalled before the delay runs out; a full
            // timeout falls through.
            if (context.CloseRequested.WaitHandle.WaitOne(waitTimeInMilliSec))
            {
                Tracer.TraceInformation("{0} - SwapForced state stopped.", context.DatabaseGeneration);
                context.CloseRequested.ThrowIfCancellationRequested(); //This throws a OperationCanceledException
            }

            return true; // signal forced swap, no wait & retry has occurred
        }
        protected override OrchestratorState GetNextState()
        {
            return GetState<Idle>(); // forced swap has completed, go back to Idle state
        }
    }
}

/*
 * Base for the non-forced swap states. It waits the configured delay but wakes early on shutdown
 * or on a forced-update request. Its return value reports whether the swap may go ahead now.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.State
{
    using System;
    using System.Threading;

    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.State.ReportSwap;

    internal abstract class SwapNonForced : SwapBase
    {
        #region Constants
        /// <summary>
        /// Positions in the wait-handle array, so the index WaitAny returns tells which event
        /// fired.
        /// </summary>
        private const int CancellationIndex = 0;
        private const int ForcedRequestedIndex = 1;
        #endregion // Constants

        #region Constructor
        protected SwapNonForced(IReportSwapStrategy reportSwapStrategy) : base(reportSwapStrategy, false)
        {
        }
        #endregion // Constructor

        protected override bool WaitAndRetry(IOrchestratorContext context)
        {
            int waitTimeInMilliSec = context.Settings.WaitAndRetrySwapTimerInSeconds * 1000;

            // Order must match the index constants. If both events are set at once, WaitAny
            // reports the lower index, so shutdown wins over a forced request.
            WaitHandle[] waitHandles = { context.CloseRequested.WaitHandle, context.ForcedUpdateRequested };
            // With 10 seconds configured, this blocks for up to 10000 ms and returns WaitTimeout
            // if neither event is set by then.
            int index = WaitHandle.WaitAny(waitHandles, waitTimeInMilliSec);
            if (index == WaitHandle.WaitTimeout)
            {
                // verified nothing new arrived.
                return true; // do not wait - swapping can go ahead now!
            }
            if (index == ForcedRequestedIndex)
            {
                return false; // forced update requested. Abort normal wait-and-retry
            }
            if (index == CancellationIndex)
            {
                Tracer.TraceInformation("{0} - SwapNonForced state stopped.", context.DatabaseGeneration);
                context.CloseRequested.ThrowIfCancellationRequested(); //This throws a OperationCanceledException
            }

            //Should never reach here
            throw new InvalidOperationException(string.Format("{0} - WaitHandle.WaitAny() returned {1}.", context.DatabaseGeneration, index));
        }
    }
}

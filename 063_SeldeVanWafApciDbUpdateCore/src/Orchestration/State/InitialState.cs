/*
 * Startup state that waits up to WaitUntilSwapAttemptInMs for a close or any request, and then
 * goes to SwapOnly. It goes there whether a forced, pushed or swap-only request arrived or the
 * wait timed out. Close ends the state with OperationCanceledException.
 */
using System;
using System.Threading;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.State
{
    internal class InitialState : OrchestratorState
    {
        /// <summary>
        /// Default 10000 ms, which is 10 seconds. It is protected and not readonly, so a subclass
        /// can change the wait.
        /// </summary>
        protected int WaitUntilSwapAttemptInMs = 10000;

        private const int CancellationIndex = 0;
        private const int ForcedRequestedIndex = 1;
        private const int PushedRequestedIndex = 2;
        private const int SwapOnlyRequestedIndex = 3;

        public override bool IsEndState()
        {
            return false;
        }

        protected override OrchestratorState DoProcess(IOrchestratorContext context)
        {
            // Order matches the index constants. Close is first so it wins over requests signalled
            // at the same time.
            var waitHandles = new WaitHandle[] { context.CloseRequested.WaitHandle, context.ForcedUpdateRequested, context.PushedUpdateRequested, context.SwapOnlyUpdateRequested };

            var waitResult = WaitHandle.WaitAny(waitHandles, WaitUntilSwapAttemptInMs);

            switch (waitResult)
            {
                case CancellationIndex:
                    Tracer.TraceInformation("{0} - InitialState stopped.", context.DatabaseGeneration);
                    context.CloseRequested.ThrowIfCancellationRequested();
                    break;

                case ForcedRequestedIndex:
                // The kind of request is not acted on here; all three lead to a swap-only step.
                case PushedRequestedIndex:
                case SwapOnlyRequestedIndex:
                    return GetState<SwapOnly>();

                case WaitHandle.WaitTimeout:
                    // no manual swap requested during initial wait
                    Tracer.TraceWarning("{0} - InitialState wait time ({1} s) unexpectedly expired.", context.DatabaseGeneration, TimeSpan.FromMilliseconds(WaitUntilSwapAttemptInMs));
                    // A timeout also leads to SwapOnly, but it is traced as a warning.
                    return GetState<SwapOnly>();
            }

            // Reached only if cancellation did not throw or WaitAny returned an unexpected index.
            throw new InvalidOperationException(string.Format("{0} - WaitHandle.WaitAny() returned {1}.", context.DatabaseGeneration, waitResult));
        }
    }
}

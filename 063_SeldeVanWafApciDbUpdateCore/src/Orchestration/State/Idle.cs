/*
 * Waiting state between updates. It tells the context it is idle, then blocks on the close token
 * and the forced, pushed and swap-only request handles, up to an interval taken from settings. A
 * signalled request selects ForcedUpdate, PushedUpdate or SwapOnly, and a timeout starts a
 * background PushedUpdate. Close ends the state with OperationCanceledException.
 */
using System;
using System.Threading;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.State
{
    internal class Idle : OrchestratorState
    {
        /// <summary>
        /// These must match the order of the handle array in DoProcess.
        /// </summary>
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
            context.Idle();

            var waitTimeInMs = GetWaitTimeInMs(context);

            // Close comes first, so simultaneous signals resolve as close, then forced, then
            // pushed, then swap-only, because WaitAny returns the lowest signalled index.
            var waitHandles = new WaitHandle[] { context.CloseRequested.WaitHandle, context.ForcedUpdateRequested, context.PushedUpdateRequested, context.SwapOnlyUpdateRequested };
            Tracer.TraceInformation("{0} - Idle state waiting at most {1} before next background update attempt.", context.DatabaseGeneration, TimeSpan.FromMilliseconds(waitTimeInMs).ToString("c"));
            var waitResult = WaitHandle.WaitAny(waitHandles, waitTimeInMs);

            switch (waitResult)
            {
                case CancellationIndex:
                    Tracer.TraceInformation("{0} - Idle state stopped.", context.DatabaseGeneration);
                    context.CloseRequested.ThrowIfCancellationRequested();
                    break;
                case ForcedRequestedIndex:
                    return GetState<ForcedUpdate>();
                case PushedRequestedIndex:
                    return GetState<PushedUpdate>();
                case SwapOnlyRequestedIndex:
                    return GetState<SwapOnly>();
                case WaitHandle.WaitTimeout:
                    // time for background update attempt
                    Tracer.TraceInformation("{0} - Idle state wait time expired.", context.DatabaseGeneration);
                    return GetState<PushedUpdate>();
            }

            // Reached only if the cancellation case did not throw or WaitAny returned an index not
            // handled above.
            throw new InvalidOperationException(string.Format("{0} - WaitHandle.WaitAny() returned {1}.", context.DatabaseGeneration, waitResult));

        }

        private int GetWaitTimeInMs(IOrchestratorContext context)
        {
            // After a failed pushed update the LastFailed interval is used, otherwise the default
            // one.
            var waitTimeInSeconds = context.WasLastUpdateAFailedPushedUpdate()
                                        ? context.Settings.LastFailedIdleTimerInSecondsBeforeUpdate
                                        : context.Settings.DefaultIdleTimerInSecondsBeforeUpdate;

            // For example, 300 seconds gives 300000 ms. Values above 2147483 seconds overflow int.
            return waitTimeInSeconds * 1000;
        }
    }
}

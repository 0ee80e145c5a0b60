/*
 * Decision state that polls the forced and pushed request handles without blocking. It routes to
 * ForcedUpdate, PushedUpdate or Idle.
 */
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.State
{
    internal class CheckAnyPendingUpdate : OrchestratorState
    {
        public override bool IsEndState()
        {
            return false;
        }

        protected override OrchestratorState DoProcess(IOrchestratorContext context)
        {
            // WaitOne(0) only tests the handle's state. Both handles are checked before branching,
            // so the trace shows both flags.
            var isForcedPending = context.ForcedUpdateRequested.WaitOne(0);
            var isPushedPending = context.PushedUpdateRequested.WaitOne(0);
            Tracer.TraceVerbose("{0} - Forced update requested: {1}, Pushed update requested: {2}.", context.DatabaseGeneration, isForcedPending, isPushedPending);

            // When both are signalled, forced takes priority over pushed.
            if (isForcedPending)
            {
                return GetState<ForcedUpdate>();
            }

            if (isPushedPending)
            {
                return GetState<PushedUpdate>();
            }

            return GetState<Idle>();
        }
    }
}

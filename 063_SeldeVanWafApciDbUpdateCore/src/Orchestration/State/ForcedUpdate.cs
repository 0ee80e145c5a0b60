/*
 * Forced variant of the update flow. It tells the context a forced update is starting, runs the
 * shared download-and-install flow with IsForced true, and then moves to SwapForced.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.State
{
    internal class ForcedUpdate : DatabaseUpdateBase
    {
        public ForcedUpdate()
            :base(true)
        {
        }

        protected override OrchestratorState DoProcess(IOrchestratorContext context)
        {
            // The context is notified before the shared flow, so this happens even if close is
            // already requested.
            context.StartForcedUpdateProcess();
            return base.DoProcess(context);
        }

        protected override OrchestratorState GetSwapState()
        {
            return GetState<SwapForced>();
        }
    }
}

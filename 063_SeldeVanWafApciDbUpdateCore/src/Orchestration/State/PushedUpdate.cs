/*
 * Pushed variant of the update flow. If files are already marked ready for swap, it goes straight
 * to SwapPushed. Otherwise it tells the context a pushed update is starting and runs the shared
 * flow with IsForced false, ending in SwapPushed.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.State
{
    internal class PushedUpdate : DatabaseUpdateBase
    {
        public PushedUpdate()
            :base(false)
        {
        }

        protected override OrchestratorState DoProcess(IOrchestratorContext context)
        {
            // A download and install that already succeeded is not repeated; the pending swap runs
            // first.
            if (context.DatabaseFilesManager.IsReadyForSwap())
            {
                return GetState<SwapPushed>();
            }

            context.StartPushedUpdateProcess();
            return base.DoProcess(context);
        }

        protected override OrchestratorState GetSwapState()
        {
            return GetState<SwapPushed>();
        }
    }
}

/*
 * Swap state built on SwapNonForced that, after the swap step and regardless of its outcome,
 * continues to CheckPendingForcedUpdate.
 */
using SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.State.ReportSwap;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.State
{
    internal class SwapPushed : SwapNonForced
    {
        public SwapPushed(IReportSwapStrategy reportSwapStrategy)
            : base(reportSwapStrategy)
        {
        }

        protected override OrchestratorState GetNextState()
        {
            return this.GetState<CheckPendingForcedUpdate>();
        }
    }
}

/*
 * Swap state built on SwapNonForced that continues to CheckAnyPendingUpdate once the swap step is
 * done, whatever its outcome.
 */
using SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.State.ReportSwap;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.State
{
    internal class SwapOnly : SwapNonForced
    {
        public SwapOnly(IReportSwapStrategy reportSwapStrategy) : base(reportSwapStrategy)
        {
        }

        protected override OrchestratorState GetNextState()
        {
            return this.GetState<CheckAnyPendingUpdate>();
        }
    }
}

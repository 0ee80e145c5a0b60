/*
 * Swap reporting policy that always reports success but reports failure only once, after the last
 * attempt.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.State.ReportSwap
{
    internal class ReportOnLastFailureOnlyStrategy : IReportSwapStrategy
    {
        public bool ShouldReportOnSwapSuccessful()
        {
            return true;
        }

        public bool ShouldReportOnSwapFailed(int failureCounter, bool isLast)
        {
            return isLast;
        }
    }
}

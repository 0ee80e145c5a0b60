/*
 * Swap reporting policy that always reports success, and reports failure on the first attempt
 * (counter 1) and on the final one.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.State.ReportSwap
{
    internal class ReportOnFirstAndLastFailureStrategy : IReportSwapStrategy
    {
        public bool ShouldReportOnSwapSuccessful()
        {
            return true;
        }

        public bool ShouldReportOnSwapFailed(int failureCounter, bool isLast)
        {
            return failureCounter == 1 || isLast;
        }
    }
}

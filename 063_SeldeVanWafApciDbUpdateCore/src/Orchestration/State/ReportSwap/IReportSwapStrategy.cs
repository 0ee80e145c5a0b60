namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.State.ReportSwap
{
    /// <summary>
    /// Provides an abstraction to report swap strategy.
    /// </summary>
    internal interface IReportSwapStrategy
    {
        /// <summary>
        /// Determines whether a swap report should be sent on swap successful or not.
        /// </summary>
        /// <returns></returns>
        bool ShouldReportOnSwapSuccessful();

        /// <summary>
        /// Determines whether a swap report should be sent on swap failed or not.
        /// </summary>
        /// <param name="failureCounter"></param>
        /// <param name="isLast"></param>
        /// <returns></returns>
        bool ShouldReportOnSwapFailed(int failureCounter, bool isLast);
    }
}

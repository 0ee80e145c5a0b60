/*
 * Settings read by an orchestrator context: a count of file copy attempts and three timers
 * measured in seconds.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration
{
    internal interface IOrchestratorContextSettings
    {
        int NumberOfFileCopyAttemptsBeforeError { get; }
        int WaitAndRetrySwapTimerInSeconds { get; }
        int DefaultIdleTimerInSecondsBeforeUpdate { get; }
        int LastFailedIdleTimerInSecondsBeforeUpdate { get; }
    }
}

/*
 * Client process steps; any unknown value from the service maps to Idle.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Client.Domain
{
    public enum ProcessStep
    {
        Idle,
        RequestInProgress,
        DownloadInProgress,
        InstallInProgress,
        ReadyForSwap,
        SwapInProgress
    }
}

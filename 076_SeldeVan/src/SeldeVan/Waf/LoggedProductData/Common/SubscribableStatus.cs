/*
 * Thirteen statuses valued 0 to 12; an unset value reads as Unknown.
 */
namespace SeldeVan.Waf.LoggedProductData.Common
{
    public enum SubscribableStatus
    {
        Unknown,
        HiPrioritizedEnded,
        Completed,
        Cancelled,
        Aborted,
        AbortedKeyOff,
        AbortedEngineRunning,
        Paused,
        Closing,
        Cancelling,
        Stopped,
        /// <summary>
        /// The two running states come last, valued 11 and 12.
        /// </summary>
        HiPrioritizedRunning,
        LowPrioritizedRunning
    }
}

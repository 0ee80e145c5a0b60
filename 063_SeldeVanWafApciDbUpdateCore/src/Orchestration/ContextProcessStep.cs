/*
 * Steps of an orchestrator context, from idle through the update kinds to the swap.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration
{
    public enum ContextProcessStep
    {
        Idle,
        PushedUpdateInProgress,
        ForcedUpdateInProgress,
        ReadyForSwap,
        SwapInProgress
    }
}

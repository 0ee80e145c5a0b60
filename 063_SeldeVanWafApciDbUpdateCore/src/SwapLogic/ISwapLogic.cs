/*
 * CanRun checks and DoSwap performs the swap, each taking a forced flag.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.SwapLogic
{
    internal interface ISwapLogic
    {
        bool CanRun(bool forced);
        void DoSwap(bool forced);
    }
}

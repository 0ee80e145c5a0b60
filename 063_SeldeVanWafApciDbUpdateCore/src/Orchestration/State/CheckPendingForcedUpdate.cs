/*
 * Decision state that tests, without blocking, only the forced request handle. It goes to
 * ForcedUpdate if it is signalled and to Idle otherwise.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.State
{
    internal class CheckPendingForcedUpdate : OrchestratorState
    {
        public override bool IsEndState()
        {
            return false;
        }

        protected override OrchestratorState DoProcess(IOrchestratorContext context)
        {
            bool isPending = context.ForcedUpdateRequested.WaitOne(0);

            if (isPending)
            {
                return GetState<ForcedUpdate>();
            }

            return GetState<Idle>();
        }
    }
}

/*
 * Terminal state. IsEndState is true, so the state machine stops before calling Process on it.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.State
{
    internal class EndState : OrchestratorState
    {
        public override bool IsEndState()
        {
            return true;
        }

        protected override OrchestratorState DoProcess(IOrchestratorContext context)
        {
            return this;
        }
    }
}

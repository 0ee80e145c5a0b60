namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration
{
    internal interface IOrchestratorStateMachine
    {
        /// <summary>
        /// Processes the current update step.
        /// </summary>
        /// <param name="orchestratorContext"></param>
        void Process(IOrchestratorContext orchestratorContext);
    }
}

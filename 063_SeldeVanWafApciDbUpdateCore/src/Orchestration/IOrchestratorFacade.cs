namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration
{
    /// <summary>
    /// Orchestrator facade. Used to obtain a well configured orchestrator service for a specific database.  
    /// </summary>
    public interface IOrchestratorFacade
    {
        /// <summary>
        /// Gets an instance of a orchestrator service for APCI database.
        /// </summary>
        /// <returns></returns>
        IOrchestrator GetApciOrchestrator();

        /// <summary>
        /// Gets an instance of a orchestrator service for APCI+ database.
        /// </summary>
        /// <returns></returns>
        IOrchestrator GetApciPlusOrchestrator();
    }
}

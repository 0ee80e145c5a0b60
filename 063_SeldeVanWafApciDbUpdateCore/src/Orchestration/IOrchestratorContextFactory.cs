/*
 * Creates an orchestrator context for a database generation and type, wired to the given
 * orchestrator events.
 */
using SeldeVan.Waf.ApciDbUpdate.Core.Common;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration
{
    internal interface IOrchestratorContextFactory
    {
        IOrchestratorContext CreateContext(DatabaseGeneration databaseGeneration, DatabaseType databaseType, IOrchestratorEvents orchestratorEvents);
    }
}

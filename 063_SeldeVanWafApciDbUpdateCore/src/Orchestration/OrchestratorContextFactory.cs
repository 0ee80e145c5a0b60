/*
 * Builds a new orchestrator context for a database generation and user database type by resolving
 * its collaborators from the dependency-injection container. Named registrations are looked up
 * with names built from the enum values' ToString output.
 */
using System;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.Core.Common;
using SeldeVan.Waf.ApciDbUpdate.Core.Common.Infrastructure;
using SeldeVan.Waf.ApciDbUpdate.Core.DatabaseFiles;
using SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate;
using SeldeVan.Waf.ApciDbUpdate.Core.SwapLogic;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration
{
    internal class OrchestratorContextFactory : IOrchestratorContextFactory
    {
        public IOrchestratorContext CreateContext(DatabaseGeneration databaseGeneration, DatabaseType databaseType, IOrchestratorEvents orchestratorEvents)
        {
            Tracer.TraceVerboseEntered();

            // Only orchestratorEvents is checked here; the resolved services are passed on as
            // returned.
            if (orchestratorEvents == null) { throw new ArgumentNullException("orchestratorEvents"); }

            IDatabaseFilesManager databaseFilesManager = GetDatabaseFilesManager(databaseGeneration);
            IDatabaseUpdate databaseUpdate = GetDatabaseUpdate(databaseGeneration, databaseType);
            ISwapLogic swapLogic = GetSwapLogic(databaseGeneration);
            IOrchestratorContextSettings settings = GetSettings(databaseGeneration);


            Tracer.TraceVerboseLeaving();

            return new OrchestratorContext(databaseGeneration, databaseFilesManager, databaseUpdate, swapLogic, settings, orchestratorEvents);
        }

        private IDatabaseFilesManager GetDatabaseFilesManager(DatabaseGeneration databaseGeneration)
        {
            // The files manager comes from a facade keyed by generation rather than from a named
            // registration.
            IDatabaseFilesFacade databaseFilesFacade = DependencyInjection.Resolve<IDatabaseFilesFacade>();
            return databaseFilesFacade.GetFilesManager(databaseGeneration);
        }

        private IDatabaseUpdate GetDatabaseUpdate(DatabaseGeneration databaseGeneration, DatabaseType databaseType)
        {
            // For generation G and type T, the lookup name is "G_T". So each pairing of generation
            // and database type needs its own registration.
            var name = $"{databaseGeneration.ToString()}_{databaseType.ToString()}";
            return DependencyInjection.ResolveNamed<IDatabaseUpdate>(name);
        }

        private ISwapLogic GetSwapLogic(DatabaseGeneration databaseGeneration)
        {
            // Swap logic and settings are keyed by the generation alone, so all database types of
            // one generation resolve the same name.
            return DependencyInjection.ResolveNamed<ISwapLogic>(databaseGeneration.ToString());
        }

        private IOrchestratorContextSettings GetSettings(DatabaseGeneration databaseGeneration)
        {
            return DependencyInjection.ResolveNamed<IOrchestratorContextSettings>(databaseGeneration.ToString());
        }
    }
}

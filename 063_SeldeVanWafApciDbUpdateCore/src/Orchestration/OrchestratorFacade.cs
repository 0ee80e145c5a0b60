/*
 * Gives out orchestrators per database generation. Each request resolves a named IOrchestrator
 * from the DependencyInjection container. Both public getters go through one helper, which uses
 * the generation's enum name as the registration key.
 */
using System;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.Core.Common;
using SeldeVan.Waf.ApciDbUpdate.Core.Common.Infrastructure;
using SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.State;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration
{
    internal class OrchestratorFacade : IOrchestratorFacade
    {
        public IOrchestrator GetApciOrchestrator()
        {
            return GetOrchestrator(DatabaseGeneration.Apci);
        }
        public IOrchestrator GetApciPlusOrchestrator()
        {
            return GetOrchestrator(DatabaseGeneration.ApciPlus);
        }

        private IOrchestrator GetOrchestrator(DatabaseGeneration databaseGeneration)
        {
            Tracer.TraceVerboseEntered(databaseGeneration);

            try
            {
                // The key is the enum member name, for example "Apci" or "ApciPlus". Registrations
                // must use exactly these names.
                var orchestrator = DependencyInjection.ResolveNamed<IOrchestrator>(databaseGeneration.ToString());

                Tracer.TraceVerboseLeaving();

                return orchestrator;
            }
            catch (Exception ex)
            {
                // Any resolution failure is rethrown as ConfigurationErrorsException with the
                // original as inner exception. On this path the leaving trace is not written.
                throw new System.Configuration.ConfigurationErrorsException(ex.Message, ex);
            }
        }
    }
}

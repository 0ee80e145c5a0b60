/*
 * Offers status, start and database-path operations over the APCI and APCI Plus update
 * orchestrators and the database files. Status merges both orchestrators' states with the same
 * converter the callback service uses. Start launches both orchestrators with the forced flag. The
 * path lookup asks the files facade for the Aftermarket and Manufacture production databases of
 * the Apci generation, and leaves a path unset when its file is missing.
 */
using System.ServiceModel;
using SeldeVan.Waf.ApciDbUpdate.Services.Converters;
using SeldeVan.Waf.ApciDbUpdate.Core.Common;
using SeldeVan.Waf.ApciDbUpdate.Core.Common.Infrastructure;
using SeldeVan.Waf.ApciDbUpdate.Services.Subscription;
using SeldeVan.Waf.ApciDbUpdate.Core.DatabaseFiles;
using System.IO;
using SeldeVan.Waf.ApciDbUpdate.Core.Orchestration;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.ApciDbUpdate.Services {
    /// <summary>
    /// A single instance serves all clients, and the facades resolved in the constructor are
    /// shared.
    /// </summary>
    [ServiceBehavior(Namespace = "http://SeldeVan/Waf/ApciDbUpdate", InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ApciDbUpdateService : IApciDbUpdateService {
        private readonly IDatabaseFilesFacade databaseFilesFacade;
        private readonly IOrchestratorFacade orchestratorFacade;

        /// <summary>
        /// The static constructor runs once before the first instance is built, so subscriptions
        /// are initialized once. If it throws, the type becomes unusable through
        /// TypeInitializationException.
        /// </summary>
        static ApciDbUpdateService() {
            var subscriptionInitializer = DependencyInjection.Resolve<ISubscriptionInitializer>();
            subscriptionInitializer.Initialize();
        }

        public ApciDbUpdateService() {
            databaseFilesFacade = DependencyInjection.Resolve<IDatabaseFilesFacade>();
            orchestratorFacade = DependencyInjection.Resolve<IOrchestratorFacade>();
        }

        public GetDbUpdateStatusResponse GetDbUpdateStatus(GetDbUpdateStatusRequest request) {
            Tracer.TraceVerboseEntered();

            var apciUpdateStatus = orchestratorFacade.GetApciOrchestrator().GetUpdateStatus();
            var apciPlusUpdateStatus = orchestratorFacade.GetApciPlusOrchestrator().GetUpdateStatus();

            var response = new GetDbUpdateStatusResponse {
                DbUpdateStatus = DbUpdateStatusConverter.DbUpdateStatusFromUpdateStatus(apciUpdateStatus, apciPlusUpdateStatus)
            };

            Tracer.TraceVerboseLeaving();
            return response;
        }

        public StartDbUpdateResponse StartDbUpdate(StartDbUpdateRequest request) {
            Tracer.TraceVerboseEntered();

            // Apci starts before ApciPlus. Neither outcome is checked, and the response is empty.
            orchestratorFacade.GetApciOrchestrator().Start(request.IsForcedUpdate);
            orchestratorFacade.GetApciPlusOrchestrator().Start(request.IsForcedUpdate);

            Tracer.TraceVerboseLeaving();
            return new StartDbUpdateResponse();
        }

        public GetApciDbPathResponse GetApciDbPath(GetApciDbPathRequest request) {
            Tracer.TraceVerboseEntered();

            // DtR stands for the Aftermarket files manager and OtD for the Manufacture one.
            var databaseFilesManagerDtR = databaseFilesFacade.GetFilesManager(DatabaseGeneration.Apci, DatabaseType.Aftermarket);
            var databaseFilesManagerOtD = databaseFilesFacade.GetFilesManager(DatabaseGeneration.Apci, DatabaseType.Manufacture);

            var response = new GetApciDbPathResponse();

            try {
                // A FileNotFoundException leaves this path unset while the response is still
                // returned. Other exceptions propagate.
                response.DtRDatabasePath = databaseFilesManagerDtR.GetProductionDatabasePath();
            }
            catch (FileNotFoundException ex) {
                Tracer.TraceException(ex, "Apci DtR database not found: {0}", ex.FileName);
            }

            try {
                response.OtdDatabasePath = databaseFilesManagerOtD.GetProductionDatabasePath();
            }
            catch (FileNotFoundException ex) {
                // A missing OtD database is logged only as information, while a missing DtR
                // database is logged as an exception.
                Tracer.TraceInformation("Apci OtD database not found: {0}", ex.FileName);
            }

            Tracer.TraceVerboseLeaving();
            return response;
        }
    }
}

/*
 * Runs an update of the APCI database on a background thread and reports its progress through one
 * shared InstallProgress object that callers poll. DoUpdate resets that object and starts a worker
 * thread. The worker subscribes to the database object's progress event, copies each progress
 * report into the shared object and stores the converted result when the update returns. Stop
 * aborts a running worker and marks the result UnknownError.
 */
using System;
using System.ServiceModel;
using System.Threading;
using SeldeVan.Waf.ApciDbUpdate.Apci;
using SeldeVan.Waf.ApciDbUpdate.Core.Common.Infrastructure;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.ApciDbUpdate.Services {
    /// <summary>
    /// With a single instance, every client and call shares installProgress and updateThread.
    /// </summary>
    [ServiceBehavior(Namespace = "http://SeldeVan/Waf/ApciDbUpdate", InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ApciDbUpdateApciInstallService : IApciDbUpdateApciInstallService {
        private readonly IApciDb apciDb;
        /// <summary>
        /// Holds the worker from the latest DoUpdate call, which replaces it. Stop reads it.
        /// </summary>
        private Thread updateThread;

        /// <summary>
        /// Resolves IApciDb from the container and passes it to the internal constructor, which
        /// also accepts an instance supplied directly.
        /// </summary>
        public ApciDbUpdateApciInstallService()
            : this(DependencyInjection.Resolve<IApciDb>()) { 
        }
        /// <summary>
        /// GetInstallProgress returns this object itself. Its ApciUpdateResult stays null from
        /// DoUpdate until the worker finishes.
        /// </summary>
        private readonly InstallProgress installProgress = new InstallProgress();

        internal ApciDbUpdateApciInstallService(IApciDb apciDb) {
            this.apciDb = apciDb;
        }

        public void DoUpdate(string databasePath, string patchesPath) {
            Tracer.TraceVerboseEntered();

            // These fields are cleared before the thread starts, so a poller never sees the
            // previous run's result or counters.
            installProgress.ApciUpdateResult = null;
            installProgress.CurrentPatchIndex = 0;
            installProgress.ProgressPercentage = 0;
            updateThread = new Thread(DoUpdateProcess);
            // The parameterized thread start takes one object, so the two paths travel as a Tuple
            // that DoUpdateProcess casts back. DoUpdate returns without waiting.
            updateThread.Start(new Tuple<string, string>(databasePath, patchesPath));

            Tracer.TraceVerboseLeaving();
        }
        
        public InstallProgress GetInstallProgress() {
            return installProgress;
        }

        public void Stop() {
            Tracer.TraceVerboseEntered();

            // Acts only on a worker that is still running, so a finished run keeps its result.
            if (updateThread != null && updateThread.IsAlive) {
                installProgress.ApciUpdateResult = ApciUpdateResult.UnknownError;
                updateThread.Abort();
                updateThread = null;
            }
            
            Tracer.TraceVerboseLeaving(); 
        }

        private void DoUpdateProcess(object paramsTupleObject) {
            Tracer.TraceVerboseEntered();

            try {
                var paramsTuple = (Tuple<string, string>)paramsTupleObject;
                var databasePath = paramsTuple.Item1;
                var patchesPath = paramsTuple.Item2;
                // Removing the handler before adding it keeps exactly one subscription across
                // repeated runs.
                apciDb.InstallProgress -= APCIDbOnInstallProgress;
                apciDb.InstallProgress += APCIDbOnInstallProgress;
                // Blocks until the update returns. An unmapped value makes the conversion throw,
                // and the general catch turns that into UnknownError.
                installProgress.ApciUpdateResult = ConvertApciUpdateResult(apciDb.DoUpdate(databasePath, patchesPath));
            }
            catch (ThreadAbortException) {
                // At the end of this block the runtime raises the abort again, so the tracing call
                // after the try is not reached.
                Tracer.TraceWarning("The Thread for Install pacthes for apci was aborted");
                installProgress.ApciUpdateResult = ApciUpdateResult.UnknownError;
            }
            catch (Exception exception) {
                Tracer.TraceException(exception);
                installProgress.ApciUpdateResult = ApciUpdateResult.UnknownError;
            }

            Tracer.TraceVerboseLeaving(); 
        }

        private void APCIDbOnInstallProgress(object sender, InstallProgressEventArgs installProgressEventArgs) {
            installProgress.CurrentPatchIndex = installProgressEventArgs.CurrentPatchIndex;
            installProgress.ProgressPercentage = installProgressEventArgs.ProgressPercentage;
        }

        /// <summary>
        /// Maps the library's result one to one onto the contract enum. Every path returns a value
        /// or throws.
        /// </summary>
        private ApciUpdateResult? ConvertApciUpdateResult(Apci.UpdateResult updateResult) {
            switch (updateResult) {
                case Apci.UpdateResult.Success: return ApciUpdateResult.Success;
                case Apci.UpdateResult.PatchFailed: return ApciUpdateResult.PatchFailed;
                case Apci.UpdateResult.NoDiskSpace: return ApciUpdateResult.NoDiskSpace;
                case Apci.UpdateResult.UnknownError: return ApciUpdateResult.UnknownError;
                default: throw new ArgumentOutOfRangeException("updateResult");
            }
        }
    }
}

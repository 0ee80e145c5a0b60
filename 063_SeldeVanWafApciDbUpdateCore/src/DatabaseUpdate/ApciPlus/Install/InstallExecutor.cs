/*
 * Runs one installation of an update into the intermediate database and turns the installer's
 * events into PatchesInstallProgressEventArgs on its own Progress event. Execute may be called
 * only once per instance. It fetches the intermediate database, subscribes to the installer and
 * initializes it. Unless the initialization result already settles the outcome, it then runs the
 * update. Handlers are removed in a finally block, so the installer keeps no reference to this
 * executor afterwards. Result first holds the initialization result and is then replaced by the
 * update result.
 */
using System;
using System.Threading;
using SeldeVan.Waf.ApciDbUpdate.Core.Product;
using SeldeVan.Waf.ApciDbUpdate.Core.Report;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus.Converters;
using SeldeVan.Waf.ApciDbUpdate.Core.Common.Infrastructure;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus.Install
{
    internal class InstallExecutor : IInstallExecutor
    {
        private readonly IProductDataRepository productDataRepository;

        /// <summary>
        /// Read and set only under syncObject, so two concurrent Execute calls cannot both pass the
        /// first-run check.
        /// </summary>
        private bool HasRun { get; set; }
        private readonly object syncObject = new object();

        public UpdateResult? Result { get; private set; }

        public IDataInstaller DataInstaller { get; private set; }

        public event EventHandler<PatchesInstallProgressEventArgs> Progress;

        public InstallExecutor(IDataInstaller dataInstaller, IProductDataRepository productDataRepository)
        {
            if (dataInstaller == null)
            {
                throw new ArgumentNullException("dataInstaller");
            }

            if (productDataRepository == null)
            {
                throw new ArgumentNullException("productDataRepository");
            }

            DataInstaller = dataInstaller;
            this.productDataRepository = productDataRepository;

            HasRun = false;
        }

        /// <summary>
        /// Throws InvalidOperationException on a second call, even when the first was canceled,
        /// because HasRun is set before the cancellation check. Cancellation right after Initialize
        /// throws OperationCanceledException before Install, so no finished event is raised in that
        /// case.
        /// </summary>
        public void Execute(CancellationToken cancellationToken)
        {
            Tracer.TraceVerboseEntered();

            CheckFirstRun();
            cancellationToken.ThrowIfCancellationRequested();

            var productData = productDataRepository.GetIntermediateDatabase();
            AttachEventListenersToInstaller();

            try
            {
                Result = DataInstaller.Initialize(productData, cancellationToken);
                cancellationToken.ThrowIfCancellationRequested();
                Install();
            }
            finally
            {
                DetachEventListenersFromDataInstaller();
            }

            Tracer.TraceVerboseLeaving();
        }

        private void CheckFirstRun()
        {
            lock (syncObject)
            {
                if (HasRun)
                {
                    throw new InvalidOperationException("InstallExecutor has already been run once.");
                }

                HasRun = true;
            }
        }

        /// <summary>
        /// When the run is already settled, Update is not called and a finished event with zero
        /// patches is raised directly, so listeners still see InstallFinished. Otherwise Update
        /// raises its own completion, which arrives through OnInstallCompleted.
        /// </summary>
        private void Install()
        {
            Tracer.TraceVerboseEntered();

            if (!IsDone())
            {
                Result = DataInstaller.Update();
            }
            else
            {
                // With zero patches the finished event reports index 0 of 0 at 100 percent.
                OnInstallCompleted(this, new InstallCompletedEventArgs(Result.GetValueOrDefault(UpdateResult.AlreadyUpToDate), 0));
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// AlreadyUpToDate and Error end the run, and a missing Result counts as done as well.
        /// Success and PartialSuccess go on to Update.
        /// </summary>
        private bool IsDone()
        {
            return !Result.HasValue || Result.Value == UpdateResult.AlreadyUpToDate || Result.Value == UpdateResult.Error;
        }

        private void AttachEventListenersToInstaller() 
        {
            DataInstaller.UpdateCompleted += OnInstallCompleted;
            DataInstaller.UpdateProgress += OnInstallProgress;
        }

        private void DetachEventListenersFromDataInstaller()
        {
            DataInstaller.UpdateCompleted -= OnInstallCompleted;
            DataInstaller.UpdateProgress -= OnInstallProgress;
        }

        /// <summary>
        /// Maps completion to an InstallFinished step at 100 percent, with the current index set to
        /// the total (for example 3 of 3), and converts the result for the report.
        /// </summary>
        private void OnInstallCompleted(object sender, InstallCompletedEventArgs installCompletedEventArgs)
        {
            Events.RaiseEvent(this, this.Progress, new PatchesInstallProgressEventArgs
                                               {
                                                   Step = InstallStep.InstallFinished,
                                                   Result = ResultConverter.ConvertFromUpdateResult(installCompletedEventArgs.Result),
                                                   Progress = new Progress {  CurrentPatchIndex = installCompletedEventArgs.TotalNumberOfPatches,
                                                                              ProgressPercentage = 100,
                                                                              TotalPatches = installCompletedEventArgs.TotalNumberOfPatches
                                                   }
                                               });
        }

        /// <summary>
        /// Passes the installer's percentage, patch index and total through unchanged as an
        /// InstallInProgress step, leaving the result unset.
        /// </summary>
        private void OnInstallProgress(object sender, InstallProgressEventArgs installProgressEventArgs)
        {
            Events.RaiseEvent(this, this.Progress, new PatchesInstallProgressEventArgs
                                               {
                                                   Step = InstallStep.InstallInProgress,
                                                   Progress =
                                                       new Progress
                                                           {
                                                               CurrentPatchIndex =
                                                                   installProgressEventArgs.CurrentPatch,
                                                               ProgressPercentage = installProgressEventArgs.Progress,
                                                               TotalPatches =
                                                                   installProgressEventArgs.TotalNumberOfPatches
                                                           }
                                               });
        }
    }
}

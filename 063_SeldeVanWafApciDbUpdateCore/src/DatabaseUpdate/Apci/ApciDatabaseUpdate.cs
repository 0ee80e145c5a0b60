/*
 * Updates the APCI database by giving the patches folder and the intermediate database path to a
 * remote install service, then turning that service's progress into install events. A named
 * IDatabaseFilesManager supplies the paths, and IApciDbPatches counts the patches found in the
 * folder. Each install runs on its own background thread, which raises a started event, progress
 * events relayed from the service manager, and one finished event from its finally block. The
 * request-and-download step downloads nothing: it counts the patches already present and reports
 * that the step has finished. CancelPatchesInstall shares the thread and apciDb fields with the
 * worker, so it can stop and abort an install that is running.
 */
using System;
using System.Threading;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.Apci;
using SeldeVan.Waf.ApciDbUpdate.Core.Common.Infrastructure;
using SeldeVan.Waf.ApciDbUpdate.Core.DatabaseFiles;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.Apci
{
    internal sealed class ApciDatabaseUpdate : IDatabaseUpdate
    {
        #region Fields

        /// <summary>
        /// Counts the patches in the patches folder; the count, download and install paths all use
        /// it.
        /// </summary>
        private readonly IApciDbPatches apciDbPatches;

        private readonly IDatabaseFilesManager databaseFilesManager;

        /// <summary>
        /// The worker assigns this for the duration of its using block and nulls it afterwards, so
        /// that CancelPatchesInstall can reach the running manager from another thread.
        /// </summary>
        private IApciDbUpdateApciInstallServiceManager apciDb;

        /// <summary>
        /// Patch count from the latest install run; every install event reports it as TotalPatches.
        /// </summary>
        private int totalPatchesToInstall;

        /// <summary>
        /// Last patch index reported by the service; the finished event repeats it.
        /// </summary>
        private int currentPatchIndex;

        /// <summary>
        /// Last percentage reported by the service; the finished event repeats it.
        /// </summary>
        private int progressPercentage;

        /// <summary>
        /// Kept so CancelPatchesInstall can abort the thread; it is cleared there after the abort.
        /// </summary>
        private Thread startPatchesInstallThread;

        /// <summary>
        /// Prefix of the named registration used to resolve the files manager.
        /// </summary>
        private const string Apci = "Apci_";
        #endregion

        #region Events
        public event EventHandler<PatchesDownloadProgressEventArgs> PatchesRequestAndDownloadProgress;

        public event EventHandler<PatchesInstallProgressEventArgs> PatchesInstallProgress;
        #endregion

        #region Constructor
        public ApciDatabaseUpdate(string databaseType, IApciDbPatches apciDbPatches)
        {
            // The files manager is resolved by name: a databaseType of "Foo" looks up the
            // registration "Apci_Foo".
            this.databaseFilesManager = DependencyInjection.ResolveNamed<IDatabaseFilesManager>(Apci + databaseType);
            this.apciDbPatches = apciDbPatches;
            this.totalPatchesToInstall = 0;
            this.currentPatchIndex = 0;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Counts the patches now in the patches folder, synchronously on the caller's thread.
        /// </summary>
        public int GetNumberOfAvailablePatches()
        {
            Tracer.TraceVerboseEntered();

            string patchesPath = this.databaseFilesManager.GetPatchesPath();
            int nrOfPatches = this.apciDbPatches.CountTotalNumberOfPatches(patchesPath);

            Tracer.TraceVerboseLeaving();

            return nrOfPatches;
        }

        /// <summary>
        /// Returns at once; the work runs on a thread-pool thread, and its outcome arrives only
        /// through PatchesRequestAndDownloadProgress.
        /// </summary>
        public void StartRequestAndDownloadPatches(bool isForced)
        {
            Tracer.TraceVerboseEntered();

            ThreadPool.QueueUserWorkItem(o => { this.StartRequestAndDownloadPatches(); });

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Nothing is fetched here: the patches already in the patches folder are counted, and a
        /// single DownloadFinished event is raised. With 3 patches the event carries index 3 of 3,
        /// 100% and Success; with 0 it carries 0 of 0, 100% and AlreadyUpToDate.
        /// </summary>
        private void StartRequestAndDownloadPatches()
        {
            Tracer.TraceVerboseEntered();

            string patchesPath = this.databaseFilesManager.GetPatchesPath();
            int nrOfPatches = this.apciDbPatches.CountTotalNumberOfPatches(patchesPath);

            var eventArgs = new PatchesDownloadProgressEventArgs
            {
                Step = DownloadStep.DownloadFinished,
                Progress = new Progress { CurrentPatchIndex = nrOfPatches, ProgressPercentage = 100, TotalPatches = nrOfPatches },
                Result = nrOfPatches > 0 ? Result.Success : Result.AlreadyUpToDate
            };

            Events.RaiseEvent(this, this.PatchesRequestAndDownloadProgress, eventArgs);

            Tracer.TraceVerboseLeaving();
        }

        public void CancelRequestAndDownloadPatches()
        { }

        /// <summary>
        /// Starts the install on a new background thread, which does not keep the process alive,
        /// and returns at once; results arrive through PatchesInstallProgress.
        /// </summary>
        public void StartPatchesInstall()
        {
            Tracer.TraceVerboseEntered();

            this.startPatchesInstallThread = new Thread(this.StartPatchesInstallWorker)
                                                 {
                                                     Name = "StartPatchesInstallThread",
                                                     IsBackground = true
                                                 };

            this.startPatchesInstallThread.Start();
            
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Runs on the install thread. finishedResult starts as Failure, and only the success
        /// branch and the no-patches branch change it, so an exception or an abort is reported as
        /// Failure with an error object set.
        /// </summary>
        private void StartPatchesInstallWorker()
        {
            Tracer.TraceVerboseEntered();

            Tracer.TraceBusinessTask("Starting update of the Product Interface Database <APCI>");

            DatabaseUpdateError databaseUpdateError = null;

            bool installFinishedSuccessfully = false;

            Result finishedResult = Result.Failure;

            try
            {
                // Raised before the patches are counted, so its TotalPatches is the value left
                // from construction (0) or from an earlier run.
                this.TriggerStartedInstallEvent();

                var patchesPath = this.databaseFilesManager.GetPatchesPath();
                this.totalPatchesToInstall = this.apciDbPatches.CountTotalNumberOfPatches(patchesPath);

                // With no patches the service is never contacted, and the run finishes as
                // AlreadyUpToDate with no error.
                if (this.totalPatchesToInstall > 0)
                {
                    var databasePath = this.databaseFilesManager.GetIntermediateDatabasePath();

                    UpdateResult updateResult;
                    // A new manager is resolved for each run. DoUpdate blocks this thread while it
                    // polls the service, and each InstallProgress it raises is relayed as
                    // PatchesInstallProgress; the manager is disposed when the block ends.
                    using (this.apciDb = DependencyInjection.Resolve<IApciDbUpdateApciInstallServiceManager>())
                    {
                        this.apciDb.InstallProgress += this.TriggerProgressInstallEvent;
                        updateResult = this.apciDb.DoUpdate(databasePath, patchesPath);
                    }

                    // Cleared after disposal so that CancelPatchesInstall does not call Stop on a
                    // disposed manager.
                    this.apciDb = null;

                    // Each failure result gets its own error code. A value outside the four cases
                    // leaves finishedResult at Failure with no error object.
                    switch (updateResult)
                    {
                        case UpdateResult.Success:
                            Tracer.TraceInformation("Successful");
                            installFinishedSuccessfully = true;
                            finishedResult = Result.Success;
                            break;
                        case UpdateResult.NoDiskSpace:
                            Tracer.TraceError("NoDiskSpace");
                            finishedResult = Result.Failure;
                            databaseUpdateError = new DatabaseUpdateError
                                                      {
                                                          Code = 1001,
                                                          Message = "No disk space"
                                                      };
                            break;
                        case UpdateResult.PatchFailed:
                            Tracer.TraceError("PatchFailed");
                            finishedResult = Result.Failure;
                            databaseUpdateError = new DatabaseUpdateError
                                                      {
                                                          Code = 1002,
                                                          Message = "Patch Failed"
                                                      };

                            break;
                        case UpdateResult.UnknownError:
                            Tracer.TraceError("UnknownError");
                            finishedResult = Result.Failure;
                            databaseUpdateError = new DatabaseUpdateError
                                                      {
                                                          Code = 1000,
                                                          Message = "Unknown Error"
                                                      };

                            break;
                    }
                }
                else
                {
                    finishedResult = Result.AlreadyUpToDate;
                }
            }
            catch (ThreadAbortException)
            {
                // Reached when CancelPatchesInstall aborts the thread inside the try block. The
                // runtime rethrows the abort at the end of this handler, so the method exits after
                // the finally block and never reaches its last line.
                Tracer.TraceWarning("The Thread for Install pacthes for apci was aborted");
                databaseUpdateError = new DatabaseUpdateError
                {
                    Code = 2000,
                    Message = "The Thread for Install pacthes for apci was aborted"
                };
            }
            catch (Exception e)
            {
                // Any other exception, whether from the files manager, the patch count or the
                // service, becomes code 1000 carrying the exception's message.
                Tracer.TraceException(e);

                databaseUpdateError = new DatabaseUpdateError
                                          {
                                              Code = 1000,
                                              Message = e.Message
                                          };
            }
            finally
            {
                // Runs for every outcome, including an abort, so subscribers get one
                // InstallFinished event per run.
                this.TriggerFinishedInstallEvent(finishedResult, databaseUpdateError);

                Tracer.TraceBusinessTask(installFinishedSuccessfully == true
                                             ? "Product Interface Database updated - <OK - APCI>"
                                             : "Product Interface Database updated - <NOK - APCI>");
                
                Tracer.TraceVerboseLeaving();
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Stops the service first, so its update and the polling loop in DoUpdate can end, and
        /// then aborts the install thread. An abort caught inside the worker's try block is
        /// reported as code 2000.
        /// </summary>
        public void CancelPatchesInstall()
        {
            if (this.startPatchesInstallThread != null)
            {
                if (this.apciDb != null)
                {
                    try
                    {
                        this.apciDb.Stop();
                    }
                    catch (Exception e)
                    {
                        // A failed Stop is only traced, so the thread abort still happens.
                        Tracer.TraceException(e, "Could not stop Apci Update");
                    }
                }

                this.startPatchesInstallThread.Abort();
                this.startPatchesInstallThread = null;
            }

            // Runs even when no install thread exists, so every cancel deletes the intermediate
            // database.
            this.databaseFilesManager.DeleteIntermediateDatabase();
        }

        public void ReportUpdate()
        { }

        public bool VerifyReadyForSwapDatabaseIntegrity()
        { return true; }

        #endregion

        #region Event handling

        /// <summary>
        /// Handles each poll from the service manager. The values are stored so the finished event
        /// can repeat the last progress, and any exception from raising the event is traced instead
        /// of escaping into the polling loop in DoUpdate.
        /// </summary>
        private void TriggerProgressInstallEvent(object sender, InstallProgressEventArgs e)
        {
            try
            {
                this.currentPatchIndex = e.CurrentPatchIndex;
                this.progressPercentage = e.ProgressPercentage;

                var eventArgs = new PatchesInstallProgressEventArgs
                                    {
                                        Progress = new Progress
                                                       {
                                                           CurrentPatchIndex = e.CurrentPatchIndex,
                                                           ProgressPercentage = e.ProgressPercentage,
                                                           TotalPatches = this.totalPatchesToInstall
                                                       },
                                        Step = InstallStep.InstallInProgress
                                    };


                Events.RaiseEvent(this, this.PatchesInstallProgress, eventArgs);
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }
        }

        /// <summary>
        /// Opens a run with index 0, 0% and a null Result, which marks the install as in progress.
        /// </summary>
        private void TriggerStartedInstallEvent()
        {
            try
            {
                var eventArgs = new PatchesInstallProgressEventArgs
                                    {
                                        Progress = new Progress
                                                       {
                                                           CurrentPatchIndex = 0,
                                                           ProgressPercentage = 0,
                                                           TotalPatches = this.totalPatchesToInstall
                                                       },
                                        Step = InstallStep.InstallInProgress,
                                        Result = null
                                    };

                Events.RaiseEvent(this, this.PatchesInstallProgress, eventArgs);
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }
        }


        /// <summary>
        /// Reports the last stored progress together with the final result and error. On an
        /// AlreadyUpToDate run, or on a failure before any poll, the index and percentage are
        /// whatever the fields hold from construction or an earlier run.
        /// </summary>
        private void TriggerFinishedInstallEvent(Result result, DatabaseUpdateError databaseUpdateError)
        {
            try
            {
                var eventArgs = new PatchesInstallProgressEventArgs
                                    {
                                        Progress = new Progress
                                                       {
                                                           CurrentPatchIndex = this.currentPatchIndex,
                                                           ProgressPercentage = this.progressPercentage,
                                                           TotalPatches = this.totalPatchesToInstall
                                                       },
                                        Step = InstallStep.InstallFinished,
                                        Result = result,
                                        Error = databaseUpdateError
                                    };

                Events.RaiseEvent(this, this.PatchesInstallProgress, eventArgs);
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }
        }

        #endregion
    }
}

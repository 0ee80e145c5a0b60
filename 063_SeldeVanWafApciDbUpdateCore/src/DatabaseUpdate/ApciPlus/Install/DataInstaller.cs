/*
 * Installs a stored APCI+ data update into a product database and reports progress while doing so.
 * Initialize must run first. It logs on, collects client information, computes the revision
 * requests and loads the stored update. It then checks that the update's request checksums match a
 * freshly built update for those requests. Update applies the packages in order, records each
 * package's result in a new update from the repository, saves it, and maps the mix of outcomes to
 * Success, PartialSuccess or Error. The installer also serves as the database's progress callback,
 * forwarding percentages as UpdateProgress events.
 */
using SeldeVan.Waf.ApciDbUpdate.Core.Authorization;
using System;
using System.IO;
using SeldeVan.Waf.ApciDbUpdate.ApciPlus;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus.Exceptions;
using System.Threading;
using SeldeVan.Waf.ApciDbUpdate.Core.Product.Update;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.Core.Report;
using SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus.Facades;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus.Install
{
    internal class DataInstaller : IDataInstaller, IDataSourceUpdateProgressCallback
    {
        private readonly IUserAuthorizationServiceManager userAuthorizationServiceManager;
        private readonly IClientInformationFacade clientInformationFacade;
        private readonly IDataUpdateRepository dataUpdateRepository;
        /// <summary>
        /// Number of packages handed to the database in the current Update run. It is reset to 0 at
        /// the start and incremented just before each database call, so packages that already carry
        /// an error code are not counted.
        /// </summary>
        private int currentPatch;

        public IProductData Database { get; private set; }
        public IDataUpdate DataUpdate { get; private set; }
        public UpdateState State { get; private set; }
        public CancellationToken CancellationToken { get; private set; }

        public event EventHandler<InstallProgressEventArgs> UpdateProgress;
        public event EventHandler<InstallCompletedEventArgs> UpdateCompleted;

        public DataInstaller(IUserAuthorizationServiceManager userAuthorizationServiceManager, IClientInformationFacade clientInformationFacade, IDataUpdateRepository dataUpdateRepository)
        {
            this.userAuthorizationServiceManager = userAuthorizationServiceManager;
            this.clientInformationFacade = clientInformationFacade;
            this.dataUpdateRepository = dataUpdateRepository;
        }

        /// <summary>
        /// Returns AlreadyUpToDate when no update is stored. An update without packages gives Error
        /// or AlreadyUpToDate. Any caught exception, including a checksum mismatch, gives Error,
        /// and anything else gives Success. A null productData throws ArgumentNullException out of
        /// this method, because it is raised outside the inner catch-all.
        /// </summary>
        public UpdateResult Initialize(IProductData productData, CancellationToken cancellationToken)
        {
            Tracer.TraceVerboseEntered();

            try
            {
                if (productData == null)
                {
                    throw new ArgumentNullException("productData");
                }

                try
                {
                    Tracer.TraceBusinessTask("Starting update of the Product Interface Database <APCI+>");

                    Tracer.TraceVerbose("Initialize Install flow for APCI+ DB update ({0})", productData.Type);

                    // Assigned before Logon so the logon uses the password fetched for this
                    // database type.
                    productData.Password = userAuthorizationServiceManager.GetPassword(productData.Type);

                    productData.Logon();

                    State = new UpdateState(productData.Path);

                    clientInformationFacade.Fill(State);
                    // Must follow Fill, because the revisions are looked up with the BusinessAreas
                    // and Languages that Fill writes into State.
                    State.Requests = new List<string>(productData.GetRevisions(State.BusinessAreas, State.Languages));

                    // Database and CancellationToken are set only once logon and the revision
                    // lookup have succeeded; an earlier exception leaves them at their previous
                    // values.
                    Database = productData;
                    CancellationToken = cancellationToken;

                    DataUpdate = dataUpdateRepository.GetUpdate();

                    // Nothing to do.
                    if (DataUpdate == null)
                    {
                        return UpdateResult.AlreadyUpToDate;
                    }

                    if (!DataUpdate.UpdatePackages.Any())
                    {
                        return GetEmptyUpdateResult();
                    }

                    ValidateUpdate();

                    return UpdateResult.Success;
                }
                catch (Exception ex)
                {
                    Tracer.TraceException(ex);

                    return UpdateResult.Error;
                }
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// An update without packages counts as an error only when its own result code is non-zero:
        /// code 0 gives AlreadyUpToDate, any other code gives Error.
        /// </summary>
        private UpdateResult GetEmptyUpdateResult()
        {
            return DataUpdate.UpdateResult.ResultCode != 0 ? UpdateResult.Error : UpdateResult.AlreadyUpToDate;
        }

        /// <summary>
        /// Builds an update from the current requests, marks it downloaded, and requires every
        /// request checksum of the stored update to appear among the new one's checksums; the new
        /// one may have more, but the stored one may have none that are missing. On a mismatch only
        /// the first checksum of each side is traced, and the thrown InvalidDataUpdateException
        /// becomes Error in Initialize.
        /// </summary>
        private void ValidateUpdate()
        {
            Tracer.TraceVerboseEntered();

            var updateWithCurrentState =
                dataUpdateRepository.BuildNewUpdate()
                                    .WithRequests(State.Requests)
                                    .UpdateDownloaded();

            if (
                !DataUpdate.RequestChecksums.All(
                    r => updateWithCurrentState.RequestChecksums.Contains(r)))
            {
                Tracer.TraceWarning("Wrong checksum, checksum for update is {0} and waited checksum is {1}", updateWithCurrentState.RequestChecksums.FirstOrDefault(), DataUpdate.RequestChecksums.FirstOrDefault());
                Tracer.TraceVerboseLeaving();
                throw new InvalidDataUpdateException();
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Counts only packages whose stored result code is 0, which are the ones actually sent to
        /// the database. Returns 0 while no update is loaded.
        /// </summary>
        public int TotalNumberOfUpdatesToApply()
        {
            if (DataUpdate != null)
            {
                return DataUpdate.UpdatePackages.Count(p => p.Result.ResultCode == 0);
            }

            return 0;
        }

        /// <summary>
        /// Result starts as Error, so a missing DataUpdate yields Error. If an exception escapes
        /// DoUpdate, the UpdateCompleted event raised from the finally block still reports Error
        /// while the exception propagates. A 0 percent progress event is raised before any work
        /// starts.
        /// </summary>
        public UpdateResult Update()
        {
            Tracer.TraceVerboseEntered();

            currentPatch = 0;
            TriggerUpdateProgress(0);
            var result = UpdateResult.Error;

            try
            {
                if (DataUpdate != null)
                {
                    result = DoUpdate(DataUpdate);
                }
                return result;
            }
            finally
            {
                TriggerUpdateCompleted(result);

                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Packages are taken from a queue one at a time. On cancellation or an unexpected
        /// exception, the packages not yet dequeued can still be marked as failed. Each package's
        /// result code and message go both into the new update and into the patch report list used
        /// for the outcome.
        /// </summary>
        private UpdateResult DoUpdate(IDataUpdate dataUpdate)
        {
            Tracer.TraceVerboseEntered();

            var updatePatches = new List<UpdatePatchReport>();
            var updateBuilder = dataUpdateRepository.BuildNewUpdate().WithRequests(State.Requests);
            var remainingUpdatePackages = new Queue<DataUpdatePackage>(dataUpdate.UpdatePackages);

            try
            {
                Database.Logon();

                while (remainingUpdatePackages.Any())
                {
                    // Checked only between packages. A cancellation that surfaces as an exception
                    // inside ApplyPatch is caught there and recorded as GeneralError for that
                    // package instead of reaching the cancellation branch below.
                    CancellationToken.ThrowIfCancellationRequested();

                    var dataUpdatePackage = remainingUpdatePackages.Dequeue();
                    var resultDetail = ApplyPatch(dataUpdatePackage);

                    updateBuilder.WithDataUpdatePackage(new DataUpdatePackage(dataUpdatePackage.FidoId, (int)resultDetail.Code,
                        resultDetail.Message));
                    updatePatches.Add(new UpdatePatchReport(dataUpdatePackage.FidoId, resultDetail.Code, resultDetail.Message));
                }
                var finishedUpdate = updateBuilder.UpdateInstalled();
                dataUpdateRepository.SaveUpdate(finishedUpdate);
                // Packages skipped for a stored error code count as failures too. No failures
                // gives Success, which also covers an update with no packages. A mix gives
                // PartialSuccess, and only failures gives Error; for example, results Success and
                // GeneralError give PartialSuccess.
                var failurePatches = updatePatches.Any(p => p.ResultCode != ResultCode.Success);
                var successfulPatches = updatePatches.Any(p => p.ResultCode == ResultCode.Success);
                
                if (failurePatches == false)
                {
                    Tracer.TraceBusinessTask("Product Interface Database updated - <OK - APCI+>");
                    Tracer.TraceVerboseLeaving();
                    return UpdateResult.Success;
                }

                if (successfulPatches)
                {
                    Tracer.TraceBusinessTask("Product Interface Database updated - <NOK - APCI+>");
                    Tracer.TraceVerboseLeaving();
                    return UpdateResult.PartialSuccess;
                }
                Tracer.TraceBusinessTask("Product Interface Database updated - <NOK - APCI+>");
                Tracer.TraceVerboseLeaving();
                return UpdateResult.Error;
            }
            catch (OperationCanceledException)
            {
                Tracer.TraceBusinessTask("Product Interface Database updated - <NOK - APCI+>");
                FailUpdate(updateBuilder, remainingUpdatePackages, 199, "Data update was canceled during installation.");
                Tracer.TraceVerboseLeaving();
                return UpdateResult.Error;
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
                Tracer.TraceBusinessTask("Product Interface Database updated - <NOK - APCI+>");
                FailUpdate(updateBuilder, remainingUpdatePackages, 106, "Data update failed during installation.");
                Tracer.TraceVerboseLeaving();
                return UpdateResult.Error;
            }
        }

        /// <summary>
        /// Adds each given package to the builder with the same code and message, then builds a
        /// failed update with that code and message and saves it through the repository.
        /// </summary>
        private void FailUpdate(IDataUpdateBuilder updateBuilder, IEnumerable<DataUpdatePackage> updatePackages, int resultCode, string message)
        {
            Tracer.TraceVerboseEntered();

            updateBuilder.WithDataUpdatePackages(
                updatePackages.Select(p => new DataUpdatePackage(p.FidoId, resultCode, message)));
            var finishedUpdate = updateBuilder.UpdateFailed(resultCode, message);
            dataUpdateRepository.SaveUpdate(finishedUpdate);

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// A package that already carries a non-zero result code is not applied; its stored code
        /// and message are returned as they are. Otherwise the file at the package's path is read
        /// and applied with its key, with this installer as the progress callback. Any exception is
        /// turned into GeneralError with the exception message, so one bad package does not stop
        /// the loop in DoUpdate.
        /// </summary>
        private ResultDetail ApplyPatch(DataUpdatePackage dataUpdatePackage)
        {
            Tracer.TraceVerboseEntered();

            try
            {
                if (dataUpdatePackage.Result.ResultCode != 0)
                {
                    Tracer.TraceInformation("Error code in Patch: File {0}. Code: {1}, Message: {2}.",
                        dataUpdatePackage.FidoId, dataUpdatePackage.Result.ResultCode, dataUpdatePackage.Result.Message);
                    Tracer.TraceVerboseLeaving();
                    return new ResultDetail((ResultCode)dataUpdatePackage.Result.ResultCode,
                        dataUpdatePackage.Result.Message);
                }

                Tracer.TraceBusinessTask("Applying patch - <{0} - APCI+>", dataUpdatePackage.FidoId);
                Tracer.TraceInformation("Applying Patch: File {0}.", dataUpdatePackage.FidoId);

                // Incremented before applying, so progress events during a patch carry its 1-based
                // index: 2 while the second applicable package is running.
                currentPatch++;
                var resultCode = Database.ApplyPatch(File.ReadAllBytes(dataUpdatePackage.Path), dataUpdatePackage.Key, this, CancellationToken);
                if (resultCode.Code == ResultCode.Success)
                {
                    Tracer.TraceBusinessTask("Patch applied - <OK - APCI+>");
                    Tracer.TraceInformation("Patch applied: File {0}, Status {1}", dataUpdatePackage.FidoId,
                        resultCode);
                }
                else
                {
                    Tracer.TraceBusinessTask("Patch applied - <NOK - APCI+>");
                    Tracer.TraceError("Error while applying patch: File {0}, Status {1}.",
                        dataUpdatePackage.FidoId, resultCode);
                }

                Tracer.TraceVerboseLeaving();
                return resultCode;
            }
            catch (Exception ex)
            {
                Tracer.TraceBusinessTask("Patch applied - <NOK - APCI+>");
                Tracer.TraceException(ex, "Error while applying patch: File {0}.", dataUpdatePackage.FidoId);
                Tracer.TraceVerboseLeaving();
                return new ResultDetail(ResultCode.GeneralError, ex.Message);
            }
        }

        /// <summary>
        /// The total comes from TotalNumberOfUpdatesToApply, so it counts only packages with result
        /// code 0 and matches the range of currentPatch.
        /// </summary>
        private void TriggerUpdateProgress(int progress)
        {
            if (UpdateProgress != null)
            {
                UpdateProgress(this, new InstallProgressEventArgs(progress, currentPatch, TotalNumberOfUpdatesToApply()));
            }
        }

        /// <summary>
        /// Reports the same applicable-package total as the progress events, whatever the result.
        /// </summary>
        private void TriggerUpdateCompleted(UpdateResult result)
        {
            if (UpdateCompleted != null)
            {
                UpdateCompleted(this, new InstallCompletedEventArgs(result, TotalNumberOfUpdatesToApply()));
            }
        }

        /// <summary>
        /// Called back by the database during ApplyPatch; the percentage is forwarded together with
        /// currentPatch and the total.
        /// </summary>
        public void ProgressChanged(int progressPercentage)
        {
            TriggerUpdateProgress(progressPercentage);
        }
    }
}

/*
 * Runs one APCI+ database update in stages: Initialize logs the product on, skips pre-release or
 * recently updated databases unless forced, and builds the UpdateState of revision requests;
 * Request sends those requests to the central configuration service and gathers unique patches;
 * Download fetches the patches as one group and falls back to one at a time; Resume reattaches to
 * a group saved on disk. Every stage reads and writes the shared State, so Initialize must run
 * first. Failures and finished downloads are recorded through FinishUpdate, which saves an
 * IDataUpdate and deletes saved progress.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus.Download
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Common;
    using Common.Infrastructure;
    using Authorization;
    using CentralConfiguration;
    using SeldeVan.Waf.ApciDbUpdate.ApciPlus;
    using Baf.Utility.Tracing;
    using DownloadAgent;
    using Factories;
    using Request;
    using Facades;
    using FileProvider;
    using Properties;
    using Product.Update;
    using System.Security;
    using System.IO;
    using Microsoft.Win32;
    using DatabaseType = SeldeVan.Waf.ApciDbUpdate.ApciPlus.DatabaseType;

    /// <summary>
    /// State, DatabaseType, IsForcedUpdate and RequestException carry values from one call to the
    /// next; RequestException is set here but never cleared, so a later Request on the same
    /// instance still sees faults from earlier ones.
    /// </summary>
    internal class DataDownloader :IDataDownloader
    {
        #region Fields
        private readonly IServiceFactory serviceFactory;
        private readonly IClientInformationFacade clientInformationFacade;
        private readonly IDataUpdateRepository dataUpdateRepository;
        private readonly IRequestProcessorFactory requestProcessorFactory;
        /// <summary>
        /// Passed as the application name to both the download service manager and the file
        /// provider service manager, together with the host version read from the registry.
        /// </summary>
        private const string AppName = "TechTool";
        #endregion

        #region Properties
        /// <summary>
        /// Holds the single highest-priority fault seen across all ProcessSingleRequest calls, as
        /// chosen by UpdateError; Request uses its code and message when it records a failed
        /// update.
        /// </summary>
        public CentralSystemsError RequestException
        { get; private set; }

        public DatabaseType DatabaseType
        { get; private set; }

        /// <summary>
        /// Created by Initialize and replaced wholesale by LoadProgress during a resume; the
        /// methods below dereference it without null checks.
        /// </summary>
        public UpdateState State
        { get; private set; }

        /// <summary>
        /// Selects ForceApciUpdate over GetPushedApciUpdate and skips the nine-hour age check in
        /// Initialize.
        /// </summary>
        public bool IsForcedUpdate
        { get; private set; }
        #endregion

        #region Events
        public event EventHandler<RequestStartedEventArgs> RequestStarted;
        public event EventHandler<RequestCompletedEventArgs> RequestCompleted;
        public event EventHandler<DownloadProgressEventArgs> DownloadProgress;
        public event EventHandler<DownloadCompletedEventArgs> DownloadCompleted;
        #endregion

        #region Constructor
        /// <summary>
        /// Dependencies are stored as given, with no null checks.
        /// </summary>
        public DataDownloader(IServiceFactory serviceFactory, IClientInformationFacade clientInformationFacade, IDataUpdateRepository dataUpdateRepository, IRequestProcessorFactory requestProcessorFactory)
        {
            this.serviceFactory = serviceFactory;
            this.clientInformationFacade = clientInformationFacade;
            this.dataUpdateRepository = dataUpdateRepository;
            this.requestProcessorFactory = requestProcessorFactory;
        }        
        #endregion

        #region Methods
        /// <summary>
        /// Returns Success only after State is built, AlreadyUpToDate for a pre-release or recently
        /// updated database, and Error for any exception in the inner block; a null productData is
        /// thrown outside that block, so it reaches the caller as ArgumentNullException.
        /// </summary>
        public UpdateResult Initialize(IProductData productData, bool isForced)
        {
            Tracer.TraceVerboseEntered(isForced);
            try
            {
                if (productData == null)
                {
                    throw new ArgumentNullException("productData");
                }
                IsForcedUpdate = isForced;
                try
                {
                    Tracer.TraceVerbose("Initialize Download flow for APCI+ DB update ({0})", productData.Type);
                    //Delete Update if it is present
                    dataUpdateRepository.DeleteUpdate();

                    // The password is fetched for this product type and Logon is called before the
                    // pre-release and age checks below are made on productData.
                    using (var authorizationManager = DependencyInjection.Resolve<IUserAuthorizationServiceManager>())
                    {
                        productData.Password = authorizationManager.GetPassword(productData.Type);
                        productData.Logon();
                    }

                    // Current update is a pre release version and should not be updated
                    // by newer version data from pusheed program. Do not remove this check
                    if (productData.IsPreReleaseDataSource())
                    {
                        Tracer.TraceInformation("Update for APCI+ DB ({0}) will not be performed since it is a pre-release db.",
                            productData.Type);
                        Tracer.TraceVerboseLeaving();
                        return UpdateResult.AlreadyUpToDate;
                    }

                    // No need to check first in the else branch
                    // An update was made, then a forced update occurs. Run it!
                    if (!IsForcedUpdate)
                    {
                        // The boundary is inclusive: an age of 8.5 or exactly 9.0 hours returns
                        // AlreadyUpToDate, while 9.1 hours goes on to build the state.
                        if (productData.GetLastUpdateAge().TotalHours <= 9)
                        {
                            Tracer.TraceInformation("Pushed update will not be performed for APCI+ DB ({0}) since db was last updated less than 9 hours ago.",
                                productData.Type);
                            Tracer.TraceVerboseLeaving();
                            return UpdateResult.AlreadyUpToDate;
                        }
                    }

                    // Fill runs on State before GetRevisions reads State.BusinessAreas and
                    // State.Languages, so these steps must stay in this order; the revisions are
                    // copied into a new list owned by State.
                    State = new UpdateState(productData.Path) { ProgressIndex = 0 };
                    clientInformationFacade.Fill(State);
                    State.Requests = new List<string>(productData.GetRevisions(State.BusinessAreas, State.Languages));
                    DatabaseType = productData.Type;

                    Tracer.TraceVerboseLeaving();
                    return UpdateResult.Success;
                }
                catch (Exception exception)
                {
                    Tracer.TraceException(exception);
                    return UpdateResult.Error;
                }
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Saved states older than Settings.Default.MaxResumeAge are purged first, so only a recent
        /// saved download for State.DatabasePath is resumed; when nothing is pending the result is
        /// Error.
        /// </summary>
        public UpdateResult Resume()
        {
            Tracer.TraceVerboseEntered();
            try
            {
                //Purge old state
                UpdateState.Purge(State.DatabasePath, Settings.Default.MaxResumeAge);
                if (HasPendingDownload())
                {
                    UpdateState oldState = State;
                    UpdateResult result = BeginResume();

                    // LoadProgress has already replaced State with the saved one, so a failed
                    // resume puts the in-memory state from Initialize back.
                    if (result == UpdateResult.Error)
                    {
                        State = oldState;
                    }
                    return result;
                }
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }

            return UpdateResult.Error;
        }

        /// <summary>
        /// RequestStarted is raised first and RequestCompleted is always raised in finally with the
        /// final result, including Error after an exception; with an empty request list, as after a
        /// resume, the result is Success without calling the service.
        /// </summary>
        public UpdateResult Request()
        {
            Tracer.TraceVerboseEntered();
            Events.RaiseEvent(this, RequestStarted, new RequestStartedEventArgs());
            UpdateResult result = UpdateResult.Success;
            try
            {
                // We might have resumed a download without the update
                if (State.Requests.Any())
                {
                    result = ProcessRequests();
                    if (result == UpdateResult.Error)
                    {
                        IDataUpdateBuilder builder = dataUpdateRepository
                            .BuildNewUpdate()
                            .WithRequests(State.Requests);

                        // RequestException is null when no fault contract exception was caught,
                        // for example when a PartiallySuccessful response carried no patches, so
                        // the failure is recorded with code 0 and "Unknown error".
                        IDataUpdate dataUpdate = (RequestException != null)
                            ? builder.UpdateFailed(RequestException.Code, RequestException.Message)
                            : builder.UpdateFailed(0, "Unknown error");

                        FinishUpdate(dataUpdate);
                    }
                }
                return result;
            }
            catch(Exception exception)
            {
                Tracer.TraceException(exception);
                result = UpdateResult.Error;
                return result;
            }
            finally 
            {
                //Trigger Request completed
                Events.RaiseEvent(this, RequestCompleted, new RequestCompletedEventArgs(result));
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Reports 0 percent using whatever ProgressItems State holds at this point, then raises
        /// DownloadCompleted with the same result StartDownload returned.
        /// </summary>
        public UpdateResult Download()
        {
            Tracer.TraceVerboseEntered();
            TriggerDownloadProgress(0);

            UpdateResult result = StartDownload();
            //Trigger Download completed
            Events.RaiseEvent(this, DownloadCompleted, new DownloadCompletedEventArgs(result));
            Tracer.TraceVerboseLeaving();
            return result;
        }

        /// <summary>
        /// DoResume has already recorded the failure before rethrowing; deleting the saved progress
        /// here keeps the next Resume from picking up the same broken state again.
        /// </summary>
        private UpdateResult BeginResume()
        {
            Tracer.TraceVerboseEntered();
            try
            {
                DoResume();
                Tracer.TraceVerboseLeaving();
                return UpdateResult.Success;
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                DeleteProgress();
            }
            Tracer.TraceVerboseLeaving();
            return UpdateResult.Error;
        }

        /// <summary>
        /// Patches is reset to an empty list before processing, so patches from an earlier call are
        /// dropped; the request processor invokes ProcessSingleRequest with the seed and requests,
        /// and its result is returned as it stands.
        /// </summary>
        private UpdateResult ProcessRequests()
        {
            Tracer.TraceVerboseEntered();
            byte[] seed = clientInformationFacade.GetSeed();
            State.Patches = new List<UpdatePatch>();
            IRequestProcessor requestProcessor = requestProcessorFactory.GetRequestProcessor(ProcessSingleRequest);
            UpdateResult result = requestProcessor.ProcessRequests(seed, IsForcedUpdate, State.Requests);
            Tracer.TraceVerboseLeaving();
            return result;
        }

        /// <summary>
        /// Maps the service reply: DatabaseUpToDate gives AlreadyUpToDate, Successful gives Success
        /// and keeps any patches, PartiallySuccessful gives PartialSuccess with patches or Error
        /// with none, and any other code or exception gives Error.
        /// </summary>
        private UpdateResult ProcessSingleRequest(byte[] seed, IEnumerable<string> requests)
        {
            Tracer.TraceVerboseEntered();
            try
            {
                PatchResponse response;
                // A new service manager is built for each call and disposed before the response is
                // inspected.
                using (var central = new CentralConfigurationServiceManager(serviceFactory, State.UserId, State.ClientId, State.PartnerId, seed))
                {
                    response = IsForcedUpdate ?
                                        central.ForceApciUpdate(requests) :
                                        central.GetPushedApciUpdate(requests);
                }

                // Successfull responses
                if (response.ReturnCode == PatchResponseReturnCode.DatabaseUpToDate)
                {
                    Tracer.TraceVerboseLeaving();
                    return UpdateResult.AlreadyUpToDate;
                }
                else if (response.ReturnCode == PatchResponseReturnCode.Successful)
                {
                    if (response.Patches.Any())
                    {
                        GetPatchesFromResponse(response);
                    }
                    Tracer.TraceVerboseLeaving();
                    return UpdateResult.Success;
                }
                else if (response.ReturnCode == PatchResponseReturnCode.PartiallySuccessful)
                {
                    if (response.Patches.Count == 0)
                    {
                        Tracer.TraceVerboseLeaving();
                        return UpdateResult.Error;
                    }
                    GetPatchesFromResponse(response);
                    Tracer.TraceVerboseLeaving();
                    return UpdateResult.PartialSuccess;
                }
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                // Only fault contract exceptions feed RequestException; other exceptions are
                // traced and just yield Error.
                if (exception is BaseFaultContractException)
                {
                    var fault = exception as BaseFaultContractException;
                    UpdateError(fault);
                }
            }
            Tracer.TraceVerboseLeaving();
            return UpdateResult.Error;
        }

        // Keep only one error % max priority
        private void UpdateError(BaseFaultContractException error)
        {
            Tracer.TraceVerboseEntered();
            if (RequestException == null)
            {
                RequestException = new CentralSystemsError
                {
                    Code = error.Code,
                    Message = error.Message
                };
                Tracer.TraceVerboseLeaving();
                return;
            }
            // A lower index wins. With 601 stored (index 3), a new 604 (index 1) replaces it; with
            // 604 stored, a new 603 (index 4) does not. A stored code outside the list (index -1)
            // is replaced by any listed code, and an unlisted new code never replaces an existing
            // error.
            List<int> errorPriority = new List<int> { 600, 604, 602, 601, 603 };
            int errorIndex = errorPriority.IndexOf(RequestException.Code);
            int newErrorIndex = errorPriority.IndexOf(error.Code);
            if (newErrorIndex != -1 && (errorIndex == -1 || newErrorIndex < errorIndex))
            {
                RequestException = new CentralSystemsError
                {
                    Code = error.Code,
                    Message = error.Message
                };
            }
            Tracer.TraceVerboseLeaving();
        }

        // Add patches from response
        private void GetPatchesFromResponse(PatchResponse patchResponse)
        {
            Tracer.TraceVerboseEntered();
            // Duplicates are checked against all patches gathered so far in this run, not only
            // this response, using UpdatePatchEqualityComparer.
            foreach (IUpdatePatch patch in patchResponse.Patches)
            {
                //Protect against NAMS sending duplicate patches
                if (!State.Patches.Contains((UpdatePatch)patch, new UpdatePatchEqualityComparer()))
                {
                    State.Patches.Add((UpdatePatch)patch);
                }
                else
                {
                    Tracer.TraceWarning("Duplicate patch with FidoId:{0} received from NAMS.", patch.FidoId);
                }
            }
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Tries all patch Fido IDs as one group first; if that throws, each patch is fetched alone
        /// and a failing one gets a null result. Any successful patch leads to DownloadSucceeded,
        /// otherwise DownloadFailed records the failure; errors outside that, such as building the
        /// manager, are recorded as DownloadRepositoryFailure.
        /// </summary>
        private UpdateResult StartDownload()
        {
            Tracer.TraceVerboseEntered();
            try
            {
                //At the beginning we don't know how many items we have to download, consider one.
                State.ProgressItems = 1;
                TriggerDownloadProgress(0);

                using (IDownloadServiceManager downloadServiceManager = MakeDownloadServiceManager())
                {
                    try
                    {
                        State.DownloadGroupId = downloadServiceManager.GetFiles(State.Patches.Select(patch => patch.FidoId).ToList());
                        // Saved right after GetFiles so the stored state holds DownloadGroupId,
                        // letting Resume reattach to the group if the process stops during Wait.
                        SaveProgress();
                        DownloadResult result = downloadServiceManager.Wait();
                        // Every patch shares one group result, so a failed group marks all patches
                        // as failed.
                        State.Patches.ForEach(patch => patch.DownloadResult = result);
                    }
                    catch (Exception exception)
                    {
                        Tracer.TraceWarning("Could not download all patches in one group from Fido, trying to get them individually.");
                        Tracer.TraceException(exception);
                        State.ProgressIndex = 0;
                        // Progress now advances per patch; with 3 patches each one covers a third
                        // of the overall percentage.
                        State.ProgressItems = State.Patches.Count();
                        foreach (UpdatePatch patch in State.Patches)
                        {
                            Tracer.TraceInformation("Starting individual download of Fido ID={0}", patch.FidoId);
                            try
                            {
                                string groupDownloadId = downloadServiceManager.GetFiles(new[] { patch.FidoId });
                                Tracer.TraceInformation("Downloading Group ID={0}, Fido ID={1}", groupDownloadId, patch.FidoId);
                                patch.DownloadResult = downloadServiceManager.Wait();
                                Tracer.TraceInformation("Download result for Fido ID={0}: Success:{1}.{2}",
                                                        patch.FidoId,
                                                        patch.DownloadResult.Success,
                                                        patch.DownloadResult.Success ? "" : " Error: " + patch.DownloadResult.ErrorMessage);
                            }
                            catch (Exception ex)
                            {
                                Tracer.TraceWarning("Update patch with Fido ID={0} could not be downloaded.", patch.FidoId);
                                Tracer.TraceException(ex);
                                patch.DownloadResult = null;
                            }
                            // The index is capped at ProgressItems - 1: with 3 patches it goes 1,
                            // 2, 2, so the last patch never pushes the overall value past its
                            // share.
                            State.ProgressIndex = Math.Min(State.ProgressItems - 1, State.ProgressIndex + 1);
                        }
                    }
                    if (State.Patches.Any(patch => patch.DownloadResult != null && patch.DownloadResult.Success))
                    {
                        Tracer.TraceVerboseLeaving();
                        // The group ID is only traced by DownloadSucceeded; file lookup there uses
                        // each patch's own DownloadResult.GroupDownloadId, so individually
                        // downloaded patches still resolve.
                        return DownloadSucceeded(State.DownloadGroupId);
                    }
                    DownloadFailed();
                    Tracer.TraceVerboseLeaving();
                    return UpdateResult.Error;
                }
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                FailUpdate(ResultCode.DownloadRepositoryFailure, exception.Message);
                Tracer.TraceVerboseLeaving();
                return UpdateResult.Error;
            }
        }

        /// <summary>
        /// int.Parse throws FormatException for a non-numeric ClientId, which the callers' catch
        /// blocks record as DownloadRepositoryFailure; the caller owns and disposes the returned
        /// manager.
        /// </summary>
        private IDownloadServiceManager MakeDownloadServiceManager()
        {
            IDownloadServiceManager downloadServiceManager = DependencyInjection.Resolve<IDownloadServiceManager>();
            downloadServiceManager.Initialize(State.UserId, int.Parse(State.ClientId), AppName, GetHostVersion());
            downloadServiceManager.DownloadProgress += DownloadServiceDownloadProgress;
            downloadServiceManager.DownloadWarning += DownloadServiceDownloadWarning;
            downloadServiceManager.FileDownloadProgress += DownloadServiceFileDownloadProgress;
            return downloadServiceManager;
        }

        /// <summary>
        /// Persists State under its DatabasePath so HasPendingDownload and LoadProgress can find it
        /// later.
        /// </summary>
        private void SaveProgress()
        {
            Tracer.TraceVerboseEntered();
            State.Save();
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Replaces the whole State object, including Requests, Patches and DownloadGroupId, with
        /// the saved copy.
        /// </summary>
        private void LoadProgress()
        {
            Tracer.TraceVerboseEntered();
            State = UpdateState.Load(State.DatabasePath);
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Removes the saved state for the current database path; called after success, failure and
        /// a failed resume alike.
        /// </summary>
        private void DeleteProgress()
        {
            Tracer.TraceVerboseEntered();
            UpdateState.Clear(State.DatabasePath);
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// True when a saved state exists for State.DatabasePath.
        /// </summary>
        private bool HasPendingDownload()
        {
            Tracer.TraceVerboseEntered();
            bool hasPending = UpdateState.Exists(State.DatabasePath);
            Tracer.TraceVerboseLeaving();
            return hasPending;
        }

        /// <summary>
        /// When SubscribeToDownload returns 100, every patch is marked successful without waiting;
        /// any other status waits for the group and succeeds or fails as a whole. Exceptions inside
        /// the try are recorded as DownloadRepositoryFailure and rethrown so BeginResume can delete
        /// progress; LoadProgress runs outside that try, so its exceptions skip the recording.
        /// </summary>
        public void DoResume()
        {
            Tracer.TraceVerboseEntered();
            LoadProgress();
            try
            {
                using (IDownloadServiceManager downloadServiceManager = MakeDownloadServiceManager())
                {
                    int groupStatus = downloadServiceManager.SubscribeToDownload(State.DownloadGroupId);
                    if (groupStatus == 100)
                    {
                        State.Patches.ForEach(patch => patch.DownloadResult = new DownloadResult(State.DownloadGroupId, true));
                        DownloadSucceeded(State.DownloadGroupId);
                    }
                    else
                    {
                        DownloadResult result = downloadServiceManager.Wait();
                        State.Patches.ForEach(patch => patch.DownloadResult = result);
                        if (result.Success)
                        {
                            DownloadSucceeded(State.DownloadGroupId);
                        }
                        else
                        {
                            DownloadFailed();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                FailUpdate(ResultCode.DownloadRepositoryFailure, exception.Message);
                Tracer.TraceVerboseLeaving();
                throw;
            }
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// The outcome comes from package result codes: only zero codes give Success, a mix gives
        /// PartialSuccess, and no zero code, including no packages at all, gives Error. A save
        /// failure also gives Error, and saved progress is deleted in every case.
        /// </summary>
        private UpdateResult FinishUpdate(IDataUpdate dataUpdate)
        {
            Tracer.TraceVerboseEntered();

            bool hasSuccessfulPackage = dataUpdate.UpdatePackages.Any(p => p.Result.ResultCode == 0);
            bool hasFailedPackage = dataUpdate.UpdatePackages.Any(p => p.Result.ResultCode != 0);

            try
            {
                dataUpdateRepository.SaveUpdate(dataUpdate);

                if (hasSuccessfulPackage)
                {
                    return hasFailedPackage ? UpdateResult.PartialSuccess : UpdateResult.Success;
                }
                return UpdateResult.Error;
            }
            catch(Exception exception)
            {
                Tracer.TraceException(exception);
                return UpdateResult.Error;
            }
            finally
            {
                DeleteProgress();
                Tracer.TraceVerboseLeaving();
            }
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// File-level progress is only traced and does not move the overall percentage.
        /// </summary>
        private void DownloadServiceFileDownloadProgress(object sender, FileDownloadProgressEventArgs e)
        {
            Tracer.TraceVerbose("File Download Progress: Group {0}, Filename: {1}, Progress {2}", e.GroupDownloadID, e.Filename, e.FileProgress);
        }

        private void DownloadServiceDownloadWarning(object sender, DownloadWarningEventArgs e)
        {
            Tracer.TraceWarning("Download Warning: File {0}, Group {1}, Message {2}", e.FailedFilename, e.GroupDownloadID, e.ErrorMessage);
        }

        /// <summary>
        /// Group progress is forwarded so the per-patch share is applied in
        /// TriggerDownloadProgress.
        /// </summary>
        private void DownloadServiceDownloadProgress(object sender, DownloadAgent.DownloadProgressEventArgs e)
        {
            Tracer.TraceInformation("Download Progress: Group {0}, Progress {1}", e.GroupDownloadID, e.Progress);
            TriggerDownloadProgress(e.Progress);
        }
        #endregion

        #region Integral Methods
        /// <summary>
        /// Builds one line per patch, using "unknown" and "no message" for patches whose download
        /// threw and left a null result, and records it as FileDownloadFailure.
        /// </summary>
        private void DownloadFailed()
        {
            Tracer.TraceVerboseEntered();
            StringBuilder msg = new StringBuilder();
            foreach (UpdatePatch patch in State.Patches)
            {
                msg.AppendFormat("Download Failed: File {0}, Group {1}, Message {2}\r\n",
                                    patch.FidoId,
                                    (patch.DownloadResult != null) ? patch.DownloadResult.GroupDownloadId : "unknown",
                                    (patch.DownloadResult != null) ? patch.DownloadResult.ErrorMessage : "no message");
            }
            string errorMessage = msg.ToString();
            Tracer.TraceError(errorMessage);
            FailUpdate(ResultCode.FileDownloadFailure, errorMessage);
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Each patch gets a package with the same code and message as the update itself; with no
        /// patches the saved update has no packages.
        /// </summary>
        private void FailUpdate(ResultCode resultCode, string message)
        {
            Tracer.TraceVerboseEntered();
            IDataUpdate dataUpdate = dataUpdateRepository
                .BuildNewUpdate()
                .WithRequests(State.Requests)
                .WithDataUpdatePackages(State.Patches.Select(p => new DataUpdatePackage(p.FidoId, (int)resultCode, message)))
                .UpdateFailed((int)resultCode, message);

            FinishUpdate(dataUpdate);
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Saved progress is deleted first because the group no longer needs resuming. Successful
        /// patches get a package with their local file path and key, failed ones get
        /// FileDownloadFailure, and a lookup exception gives FileReadFailure for that patch only.
        /// </summary>
        private UpdateResult DownloadSucceeded(string groupDownloadId)
        {
            Tracer.TraceVerboseEntered();
            Tracer.TraceInformation("Download Completed: Group {0}", groupDownloadId);
            DeleteProgress();

            IDataUpdateBuilder builder = dataUpdateRepository.BuildNewUpdate()
                                                             .WithRequests(State.Requests);
            bool downloaded = false;
            using (FileProviderServiceManager serviceManager = new FileProviderServiceManager(serviceFactory, State.UserId, int.Parse(State.ClientId), AppName, GetHostVersion()))
            {
                foreach (UpdatePatch patch in State.Patches)
                {
                    try
                    {
                        if (patch.DownloadResult != null && patch.DownloadResult.Success)
                        {
                            DownloadedFile file = serviceManager.GetLocalDownloadedFilePath(patch.DownloadResult.GroupDownloadId, patch.FidoId);
                            builder.WithDataUpdatePackage(new DataUpdatePackage(patch.FidoId, file.Path, patch.Key));
                            downloaded = true;
                        }
                        else
                        {
                            builder.WithDataUpdatePackage(new DataUpdatePackage(patch.FidoId, (int)ResultCode.FileDownloadFailure, patch.DownloadResult != null ? patch.DownloadResult.ErrorMessage : ""));
                        }
                    }
                    catch (Exception exception)
                    {
                        Tracer.TraceException(exception);
                        builder.WithDataUpdatePackage(new DataUpdatePackage(patch.FidoId, (int)ResultCode.FileReadFailure, exception.Message));
                    }
                }
            }

            IDataUpdate dataUpdate;
            // One located file is enough to mark the update as downloaded; FinishUpdate then
            // decides between Success, PartialSuccess and Error from the package codes.
            if (downloaded)
            {
                dataUpdate = builder.UpdateDownloaded();
            }
            else
            {
                dataUpdate = builder.UpdateFailed((int)ResultCode.FileReadFailure, "At least one file could not be downloaded.");
            }

            UpdateResult result = FinishUpdate(dataUpdate);
            Tracer.TraceVerboseLeaving();
            return result;
        }

        /// <summary>
        /// Computed only when someone is subscribed. Integer division and a 100 cap apply: with 4
        /// items, index 2 and progress 50, the value is (50 + 200) / 4 = 62; zero items give 0.
        /// </summary>
        private void TriggerDownloadProgress(int progress)
        {
            if (DownloadProgress != null)
            {
                int value = State.ProgressItems == 0 ? 0 : Math.Min(100, ((progress + (100 * State.ProgressIndex))) / State.ProgressItems);
                DownloadProgress(this, new DownloadProgressEventArgs(value));
            }
        }

        /// <summary>
        /// Reads VERSION from the local machine key and returns "unknown" when the key or value is
        /// absent or access fails with a security, IO or authorization error; other exceptions
        /// reach the caller.
        /// </summary>
        private static string GetHostVersion()
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\SeldeVan\Tech Tool (BAF & WAF)"))
                {
                    if (key == null)
                    {
                        return "unknown";
                    }

                    try
                    {
                        object value = key.GetValue("VERSION");
                        if (value == null)
                        {
                            return "unknown";
                        }

                        return value.ToString();
                    }
                    finally
                    {
                        key.Close();
                    }
                }
            }
            catch (SecurityException)
            {
                return "unknown";
            }
            catch (IOException)
            {
                return "unknown";
            }
            catch (UnauthorizedAccessException)
            {
                return "unknown";
            }
        }
        #endregion
    }
}

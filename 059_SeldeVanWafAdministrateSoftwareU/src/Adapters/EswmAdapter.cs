/*
 * Connects the workshop tool to the embedded-software management service over a secure named pipe
 * and turns its contract types into the UI's domain objects. Each public query builds a request,
 * runs one service call through a short-lived ServiceExecutor, checks the response and maps the
 * result. Downloading works differently: DownloadSoftware keeps a Proxy open in a field, so the
 * service can keep calling DownloadProgress on this same object, which updates observable progress
 * properties and forwards each update to the stored callback. That proxy is released at 100
 * percent, on a reported error, by Cancel or by Dispose; any public call made after Dispose
 * throws.
 */
namespace SeldeVan.Waf.AdministrateSoftware.Ui.Adapters
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify;
    using SeldeVan.Waf.AdministrateSoftware.Ui.Domains;
    using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain;
    using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.ESW;
    using SeldeVan.Waf.AdministrateSoftware.Ui.Proxies;
    using SeldeVan.Waf.Common.ExtensionMethods;
    using SeldeVan.Waf.EswManagement.Services;
    using SeldeVan.Waf.Services.Common;

    using Baf = SeldeVan.Baf.Utility;
    using ChassisId = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.ChassisId;
    using Error = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Error;
    using Language = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Language;
    using NodeId = SeldeVan.Waf.Services.Common.NodeId;
    using Operation = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Operation;
    using OperationParameter = SeldeVan.Waf.EswManagement.Services.OperationParameter;
    using Product = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Product;
    using SoftwareStatusResponse = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.SoftwareStatusResponse;

    /// <summary>
    /// Passes itself as the callback instance on every service call, because it implements the
    /// callback contract; only DownloadProgress does real work. The five progress properties raise
    /// change notifications only when their value changes.
    /// </summary>
    public class EswmAdapter : ObservableObject, IESWManagementExtendedCallback, IEswmAdapter
    {
        #region Attributes

        private int downloadPercentage;

        private float bandwidth;

        private TimeSpan estimatedTimeLeftToCompleteDownload;

        private float downloadedFileSize;

        private float totalFileSize;

        /// <summary>
        /// Proxy kept open between DownloadSoftware and the end of the download so progress
        /// callbacks can reach this object; null whenever no download is being followed.
        /// </summary>
        private Proxy<IESWManagementAdmin> callbackProxy;

        /// <summary>
        /// Set by DownloadSoftware; DownloadProgress calls it with null for each normal update and
        /// with the mapped error on failure.
        /// </summary>
        private Action<Error> callbackActionOnDownloadSoftware;

        /// <summary>
        /// Set once by Dispose(bool); CheckDisposed reads it at the start of the public service
        /// calls.
        /// </summary>
        private bool isDisposed;

        #endregion

        #region Properties

        public int DownloadPercentage
        {
            get { return this.downloadPercentage; }

            set
            {
                if (this.downloadPercentage == value)
                {
                    return;
                }

                this.downloadPercentage = value;
                this.RaisePropertyChanged(() => this.DownloadPercentage);
            }
        }

        public float Bandwidth
        {
            get { return this.bandwidth; }

            set
            {
                // The float setters ignore changes smaller than 0.000001, so going from 1.5 to
                // 1.5000005 raises no PropertyChanged.
                if (Math.Abs(this.bandwidth - value) < 0.000001F)
                {
                    return;
                }

                this.bandwidth = value;
                this.RaisePropertyChanged(() => this.Bandwidth);
            }
        }

        public TimeSpan EstimatedTimeLeftToCompleteDownload
        {
            get { return this.estimatedTimeLeftToCompleteDownload; }

            set
            {
                if (this.estimatedTimeLeftToCompleteDownload == value)
                {
                    return;
                }

                this.estimatedTimeLeftToCompleteDownload = value;
                this.RaisePropertyChanged(() => this.EstimatedTimeLeftToCompleteDownload);
            }
        }

        public float DownloadedFileSize
        {
            get
            {
                return this.downloadedFileSize;
            }

            set
            {
                if (Math.Abs(this.downloadedFileSize - value) < 0.000001F)
                {
                    return;
                }

                this.downloadedFileSize = value;
                this.RaisePropertyChanged(() => this.DownloadedFileSize);
            }
        }

        public float TotalFileSize
        {
            get
            {
                return this.totalFileSize;
            }

            set
            {
                if (Math.Abs(this.totalFileSize - value) < 0.000001F)
                {
                    return;
                }

                this.totalFileSize = value;
                this.RaisePropertyChanged(() => this.TotalFileSize);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Notifies that esw request is over and the rep ui may refresh itself.
        /// </summary>
        public event Action AfterStoredSoftwareReported;

        #endregion

        #region Public Methods

        /// <summary>
        /// Asks for campaigns, hardware parts and languages in one request; forceUpdates defaults
        /// to true. Errors in the response do not throw to the caller: they become the three
        /// Has...Error flags on the returned product.
        /// </summary>
        public Product GetProductUpdates(ChassisId eswmChassisId, string vin, Product productResponse, bool forceUpdates = true)
        {
            Baf.Tracing.Tracer.TraceVerboseEntered();

            this.CheckDisposed();

            var updateRequest = new UpdatesRequest
            {
                Product = CreateEswmProduct(eswmChassisId, vin),
                UpdateOptions = UpdateOptions.Campaigns | UpdateOptions.HardwareParts | UpdateOptions.Languages,
                ForceUpdate = forceUpdates
            };

            Baf.Tracing.Tracer.TraceBusinessTask("Verifying available campaigns");
            Baf.Tracing.Tracer.TraceBusinessTask("Verifying available languages");

            UpdatesResponse updatesResponse = null;

            // The executor is disposed right after the one call; updatesResponse is assigned
            // inside the lambda, so it is only set once Execute has run.
            using (var executor = new ServiceExecutor())
            {
                executor.Register((IESWManagementAdmin s) => updatesResponse = s.GetUpdates(updateRequest), BindingType.NetNamedPipeSecure, this, new TimeSpan(0, 20, 0)).Execute();
            }

            bool productHasCampaignError = false;
            bool productHasHardwareReplacementsError = false;
            bool productHasLanguagesError = false;

            // Validation failures are caught and turned into flags, so a partly failed response is
            // still applied to the product below.
            try
            {
                updatesResponse.ValidateContent();
                Baf.Tracing.Tracer.TraceInformation("Validating Updates Response: OK");
            }
            catch (Exception ex)
            {
                // With error code 4015 the description is searched for the enum member names, and
                // only the options it names are flagged; for example, a description that contains
                // "Languages" sets only productHasLanguagesError. The search is case-sensitive.
                if (updatesResponse.Error != null && updatesResponse.Error.ErrorCode == 4015)
                {
                    Baf.Tracing.Tracer.TraceError("Partial fail on GetUpdates. Failed options: {0}", updatesResponse.Error.Description);
                    productHasCampaignError = updatesResponse.Error.Description.Contains(Enum.GetName(typeof(UpdateOptions), UpdateOptions.Campaigns));
                    productHasHardwareReplacementsError = updatesResponse.Error.Description.Contains(Enum.GetName(typeof(UpdateOptions), UpdateOptions.HardwareParts));
                    productHasLanguagesError = updatesResponse.Error.Description.Contains(Enum.GetName(typeof(UpdateOptions), UpdateOptions.Languages));
                }
                else
                {
                    // Any other error or exception flags all three options as failed.
                    Baf.Tracing.Tracer.TraceException(ex);
                    productHasCampaignError = true;
                    productHasHardwareReplacementsError = true;
                    productHasLanguagesError = true;
                }

                Baf.Tracing.Tracer.TraceInformation("Validating Updates Response: ERROR");
            }

            // The Set... methods get the response even when errors were flagged. With a null
            // productResponse the service is still called, but the result is thrown away and null
            // is returned.
            if (productResponse != null)
            {
                productResponse.SetCampaigns(updatesResponse);
                productResponse.SetHardwarePartnumbers(updatesResponse);
                productResponse.SetLanguages(updatesResponse);

                productResponse.HasCampaignError = productHasCampaignError;
                productResponse.HasHardwareReplacementsError = productHasHardwareReplacementsError;
                productResponse.HasLanguagesError = productHasLanguagesError;

                // Logs the campaign ids joined by ", " or "No Campaigns Available" when the list
                // is null or empty; the languages line does the same with language codes.
                Baf.Tracing.Tracer.TraceBusinessTask("Campaign verification finished - {0} - {1}", productHasCampaignError ? "NOK" : "OK", (productResponse.Campaigns != null && productResponse.Campaigns.Any()) ? string.Join(", ", productResponse.Campaigns.Select(c => c.Id)) : "No Campaigns Available");
                Baf.Tracing.Tracer.TraceBusinessTask("Available languages verified - {0} - {1}", productHasLanguagesError ? "NOK" : "OK", (productResponse.AvailableLanguages != null && productResponse.AvailableLanguages.Any()) ? string.Join(", ", productResponse.AvailableLanguages.Select(l => l.Code)) : "No Languages Available");

                Baf.Tracing.Tracer.TraceVerboseLeaving();
                return productResponse;
            }

            Baf.Tracing.Tracer.TraceVerboseLeaving();
            return null;
        }

        /// <summary>
        /// The response is validated before mapping, so CreateStoredSoftware only sees responses
        /// that passed ValidateContent.
        /// </summary>
        public StoredSoftware GetStoredSoftware()
        {
            this.CheckDisposed();
            StoredSoftwareResponse response = null;

            using (var executor = new ServiceExecutor())
            {
                executor.Register((IESWManagementAdmin s) => response = s.GetStoredSoftware(new StoredSoftwareRequest()), BindingType.NetNamedPipeSecure, this).Execute();
            }

            response.ValidateContent();

            return this.CreateStoredSoftware(response);
        }

        private StoredSoftware CreateStoredSoftware(StoredSoftwareResponse response)
        {
            Baf.Tracing.Tracer.TraceVerboseEntered();
            try
            {
                var result = new StoredSoftware();
                result.UnusedPackages.AddRange(response.CachedJobs.Select(j => j.ToDomain(false)).ToList());
                result.UsedPackages.AddRange(response.JobsToReport.Select(j => j.ToDomain(true)).ToList());

                // When both lists are empty, no product service adapter is created and no caption
                // lookup is made.
                if (!result.UnusedPackages.Any() && !(result.UsedPackages.Any()))
                {
                    return result;
                }

                var productServiceAdapter = AdapterFactory.Create<IProductServiceAdapter>();
                // ToList passes new lists that hold the same package objects, so anything
                // GetNodeCaptions changes on a package shows up in result.
                productServiceAdapter.GetNodeCaptions(result.UnusedPackages.ToList(), result.UsedPackages.ToList());

                return result;
            }
            finally
            {
                Baf.Tracing.Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Sends a status request for the orderable's nodes and operation. Lock errors are written
        /// onto the product's central nodes before validation, so they stay visible even when
        /// validation throws.
        /// </summary>
        public SoftwareStatusResponse GetSoftwareStatus(IOrderable orderable, Product product)
        {
            this.CheckDisposed();

            var campaignOrKitInfo = string.Empty;

            // The accessory-kit check comes first; for an orderable that is neither a kit nor a
            // campaign, the trace gets an empty string.
            var retrieveAccessoryKit = orderable as OrderAccessoryKit;
            if (retrieveAccessoryKit != null)
            {
                campaignOrKitInfo = retrieveAccessoryKit.KitNumber;
            }
            else
            {
                var campaign = orderable as OrderCampaign;
                if (campaign != null)
                {
                    campaignOrKitInfo = campaign.Campaign.Id;
                }
            }

            // The doubled braces in the format string print as literal braces around the node list
            // and request type.
            Baf.Tracing.Tracer.TraceBusinessTask(
                "Starting ESW request - {0} – {{Node List: [{1}] - Request Type: [{2}] – {3}}}",
                product.ChassisId,
                string.Join(", ", orderable.Nodes),
                Enum.GetName(typeof(Operation), orderable.Operation),
                campaignOrKitInfo);

            var request = new SoftwareStatusRequest
            {
                Product = CreateEswmProduct(product),
                RequestedNodes = orderable.Nodes.Where(n => n != null && n.NodeId != null).Select(n => n.ToServiceAsRequestedNode(orderable.Operation)).ToList(),
                Operation = orderable.Operation.ToService(),
                OperationParameters =
                    orderable.OperationParameters.Select(op => op.ToService()).Select(
                        i =>
                            {
                                                           var result = new OperationParameter
                                                                            {
                                                                                Key =
                                                                                    i.Key
                                                                            };


                                                           // Only for ChangeLanguage is a null value replaced
                                                           // by Language.Empty; other operations pass the value
                                                           // unchanged, null included.
                                                           result.Value = orderable.Operation != Operation.ChangeLanguage ? i.Value : i.Value ?? Language.Empty;

                                                           return result;
                            }).ToList()
            };

            SeldeVan.Waf.EswManagement.Services.SoftwareStatusResponse response = null;
            using (var executor = new ServiceExecutor())
            {
                executor.Register(
                    (IESWManagementAdmin s) => response = s.GetSoftwareStatus(request),
                    BindingType.NetNamedPipeSecure,
                    this,
                    new TimeSpan(0, 20, 0)).Execute();
            }

            // The service marks locked nodes by returning a LockError; any other error type skips
            // this block.
            var lockError = response.Error as LockError;
            if (lockError != null)
            {
                foreach (var item in lockError.LockErrors)
                {
                    foreach (NodeId lockedNode in item.Nodes)
                    {
                        // Locked nodes are matched to central nodes by comparing NodeId strings
                        // while ignoring case; locked ids with no matching central node are
                        // skipped.
                        var node = product.CentralNodes.FirstOrDefault(n => n.NodeId.ToString().Equals(lockedNode.ToString(), StringComparison.InvariantCultureIgnoreCase));
                        if (node != null)
                        {
                            NodeLock nl = item.GetNodeLock(new ChassisId((string)product.ChassisId), node.Description);
                            node.Lock = nl;
                        }
                    }
                }

                // Validation runs with SoftwareLockedException when there is a lock error; the
                // generic DownloadSoftwareException check below runs in every case and writes the
                // same NOK trace.
                response.ValidateContent<SoftwareLockedException>(() => { Baf.Tracing.Tracer.TraceBusinessTask("ESW requested and obtained - NOK"); });
            }

            response.ValidateContent<DownloadSoftwareException>(() => Baf.Tracing.Tracer.TraceBusinessTask("ESW requested and obtained - NOK"));

            Baf.Tracing.Tracer.TraceBusinessTask("ESW requested and obtained - OK");
            return response.ToDomain(product);
        }

        /// <summary>
        /// The callback is stored before the request is sent, because progress callbacks can arrive
        /// on this object while the download runs.
        /// </summary>
        public void DownloadSoftware(string jobId, Action<Error> callbackAction)
        {
            this.CheckDisposed();

            this.callbackActionOnDownloadSoftware = callbackAction;

            var request = new DownloadSoftwareRequest { JobId = jobId };
            
            DownloadSoftwareResponse response = null;
            // Unlike the other calls, this proxy is not disposed here on success; the field keeps it
            // open until DownloadProgress, Cancel or Dispose releases it.
            if (this.callbackProxy != null)
            {
                this.callbackProxy.Dispose();
            }

            this.callbackProxy = new Proxy<IESWManagementAdmin>(BindingType.NetNamedPipeSecure, this, new TimeSpan(0, 20, 0));
            try
            {
                this.callbackProxy.Execute(s => { response = s.DownloadSoftware(request); }, true);

                response.ValidateContent<DownloadSoftwareException>();
            }
            catch
            {
                if (this.callbackProxy != null)
                {
                    this.callbackProxy.Dispose();
                    this.callbackProxy = null;
                }

                this.callbackActionOnDownloadSoftware = null;
                throw;
            }
        }

        /// <summary>
        /// Cancels only unused packages marked ReportAsUnused that include ESW; a null or empty
        /// list returns without calling the service.
        /// </summary>
        public void CancelReportedAsUnused(StoredSoftware ss)
        {
            if (ss.UnusedPackages == null || !ss.UnusedPackages.Any())
            {
                return;
            }

            var jobIds = ss.UnusedPackages.Where(p => p.ReportAsUnused && p.IsEswIncluded).Select(p => p.EswJobId).ToArray();
            this.Cancel(jobIds);
        }

        /// <summary>
        /// Null or empty job ids are dropped; if none remain, no service call is made.
        /// </summary>
        public void Cancel(params string[] jobId)
        {
            this.CheckDisposed();

            var jobIds = jobId.Where(ji => !string.IsNullOrEmpty(ji)).ToList();
            if (!jobIds.Any())
            {
                return;
            }

            var response = new List<CancelResponse>(jobIds.Count);

            using (var executor = new ServiceExecutor())
            {
                executor.Register(
                    (IESWManagementAdmin s) =>
                        {
                            foreach (var ji in jobIds)
                            {
                                // A JobMissingException for one job is logged and the loop goes
                                // on, so the other jobs are still cancelled.
                                try
                                {
                                    response.Add(s.Cancel(new CancelRequest { JobId = ji }));
                                }
                                catch (JobMissingException ex)
                                {
                                    Baf.Tracing.Tracer.TraceInformation("The software was already reported.{0}", ex.Message);
                                }
                            }
                        },
                    BindingType.NetNamedPipeSecure,
                    this,
                    new TimeSpan(0, 20, 0)).Execute();
            }

            // Cancelling also releases any open download proxy, which ends progress callbacks from
            // a running download.
            if (this.callbackProxy != null)
            {
                this.callbackProxy.Dispose();
                this.callbackProxy = null;
            }

            // Responses are validated only after every cancel has been sent and the proxy is
            // released, so one failing response does not stop the other cancels.
            response.ForEach(r => r.ValidateContent());
        }

        public void SendAllReports()
        {
            this.CheckDisposed();
            using (var executor = new ServiceExecutor())
            {
                executor.Register(
                    (IESWManagementAdmin s) =>
                        {
                            s.SendAllReports();
                        },
                    BindingType.NetNamedPipeSecure,
                    this,
                    new TimeSpan(0, 20, 0)).Execute();
            }

            // The handler is copied to a local first so that an unsubscribe between the null check
            // and the call cannot cause a null invocation. The event is raised only if Execute
            // returns without throwing.
            var handler = this.AfterStoredSoftwareReported;
            if (handler != null)
            {
                handler();
            }
        }

        /// <summary>
        /// Builds an accessory kit from the service's node list. Nodes that need new hardware take
        /// their sub-hardware parts from the matching central node and get serial-number and
        /// Android flags.
        /// </summary>
        public OrderAccessoryKit GetKitInformation(string kitNumber, Product product)
        {
            this.CheckDisposed();

            var request = new KitInfoRequest { KitNumber = kitNumber, Product = CreateEswmProduct(product) };

            KitInfoResponse response = null;
            using (var executor = new ServiceExecutor())
            {
                executor.Register(
                    (IESWManagementAdmin s) => response = s.GetKitInformation(request),
                    BindingType.NetNamedPipeSecure,
                    this).Execute();
            }

            response.ValidateContent();

            // Each node is mapped once here, and the kit's two collections are built from these
            // same mapped nodes.
            var extractedInfoKit = response.Nodes.Select(n => new { Node = n.NodeId.ToDomain(n.HasToBeRemoved), RequiresNewHardware = n.RequiresNewHardware, RequiresSerialNumber = n.RequiresSerialNumber }).ToArray();

            foreach (var item in extractedInfoKit.Where(i => i.RequiresNewHardware))
            {
                var existing = product.CentralNodes.FirstOrDefault(x => x.HasSubHardware && x.NodeId.Equals(item.Node.NodeId));
                if (existing != null)
                {
                    item.Node.SubHardwareParts = existing.SubHardwareParts;
                }
            }

            var kit = new OrderAccessoryKit
            {
                NodesRequiringNewHardware = extractedInfoKit.Where(i => i.RequiresNewHardware).Select(i => i.Node).AsObservableCollection(),
                KitNumber = response.KitNumber,
                Nodes = extractedInfoKit.Select(i => i.Node).AsObservableCollection()
            };

            foreach (var item in extractedInfoKit.Where(i => i.RequiresNewHardware))
            {
                var existing = kit.NodesRequiringNewHardware.FirstOrDefault(x => x.NodeId.Equals(item.Node.NodeId));
                if (existing != null)
                {
                    existing.RequiresSerialNumber = item.RequiresSerialNumber;
                    // IsAndroidNode is only ever set to true here, never reset to false.
                    if (product.IsAndroidNode(existing))
                    {
                        existing.IsAndroidNode = true;
                    }

                    Baf.Tracing.Tracer.TraceVerboseTM("EswmAdapter", "GetKitInformation", "IsAndroidNode: {0} ", existing.IsAndroidNode);
                }
            }

            return kit;
        }

        /// <summary>
        /// Callback to be called by esw management to update the client about the download status
        /// </summary>
        /// <param name="response">DownloadStatuResponse DataContract</param>
        public void DownloadProgress(DownloadStatusResponse response)
        {
            // On an error the callback gets the mapped error and the proxy is released, so no
            // further progress is expected for this download.
            if (response.Error != null)
            {
                var error = response.Error.ToDomain();
                this.callbackActionOnDownloadSoftware(error);
                this.callbackProxy.Dispose();
                this.callbackProxy = null;

                return;
            }

            this.DownloadPercentage = response.PercentCompleted;
            this.Bandwidth = response.Bandwidth;
            // The service sends the remaining time in seconds; for example, 90 becomes a TimeSpan
            // of 1 minute 30 seconds.
            this.EstimatedTimeLeftToCompleteDownload = TimeSpan.FromSeconds(response.EstimatedTimeLeftToCompleteDownload);
            this.DownloadedFileSize = response.DownloadedFileSize;
            this.TotalFileSize = response.TotalFileSize;
            // A null argument tells the caller this is a normal progress update, sent after the
            // properties have changed.
            this.callbackActionOnDownloadSoftware(null);

            // At exactly 100 percent the callback and proxy are both cleared, ending this download
            // session.
            if (response.PercentCompleted == 100)
            {
                this.callbackActionOnDownloadSoftware = null;
                this.callbackProxy.Dispose();
                this.callbackProxy = null;
            }
        }

        /// <summary>
        /// Callback no implemented. Buf required by esw management contract.
        /// </summary>
        /// <param name="response">Não implementado</param>
        public void UpdatesResult(UpdatesResponse response)
        {
            // Throws on every call, since this adapter only requests updates synchronously through
            // GetUpdates.
            throw new NotSupportedException("Not Used by Administrate Software.");
        }

        #endregion

        private static SeldeVan.Waf.EswManagement.Services.Product CreateEswmProduct(ChassisId chassisId, string vin)
        {
            // A null or empty chassis id is sent as a null ChassisId; the VIN is passed on
            // unchanged.
            var chassisIdToEsw = ChassisId.IsNullOrEmpty(chassisId) ? null : new SeldeVan.Waf.Services.Common.ChassisId { ChassisSeries = chassisId.ChassisSeries, ChassisNumber = chassisId.ChassisNumber };
            return new SeldeVan.Waf.EswManagement.Services.Product { ChassisId = chassisIdToEsw, VIN = vin };
        }

        private static SeldeVan.Waf.EswManagement.Services.Product CreateEswmProduct(Domains.ProductSoftwareDomain.Product product)
        {
            return CreateEswmProduct(product.ChassisId, product.VIN);
        }

        /// <summary>
        /// Called at the start of most public service calls; it throws ObjectDisposedException with
        /// the full type name once Dispose has run.
        /// </summary>
        public void CheckDisposed()
        {
            if (this.isDisposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // The finalizer is suppressed because the proxy has already been released on this
            // path.
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (this.isDisposed)
            {
                return;
            }

            // The flag is set before any cleanup, so repeated Dispose calls, or the finalizer
            // running after Dispose, return at once.
            this.isDisposed = true;

            // On the finalizer path, managed objects such as the proxy are left alone, because
            // they may already have been finalized.
            if (!disposing)
            {
                return;
            }

            // With no open proxy, the stored download callback is left as it is.
            if (this.callbackProxy == null)
            {
                return;
            }

            this.callbackActionOnDownloadSoftware = null;
            this.callbackProxy.Dispose();
            this.callbackProxy = null;
        }

        ~EswmAdapter()
        {
            // Runs only if Dispose was never called, and then only marks the adapter as disposed.
            this.Dispose(false);
        }
    }
}

/*
 * Relays group file downloads between a client of this service and a download agent that is
 * reached over a WSDualHttpBinding duplex proxy. Starting or subscribing to a download opens, once
 * per session, a callback channel to the client and a proxy to the agent that uses this object as
 * its callback target. The agent then calls the IDownloadServiceClientContract methods here. Those
 * forward progress, warnings and the final outcome to the client, but only for the group ID stored
 * by the latest start or subscribe call. Closing or faulting either channel releases both through
 * CloseService.
 */
using System;
using System.Collections.Generic;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Description;
using SeldeVan.Waf.ApciDbUpdate.Core.Common;
using SeldeVan.Waf.ApciDbUpdate.Core.Common.Infrastructure;
using SeldeVan.Fido.Agent.Gateway.Contract;
using SeldeVan.Waf.ApciDbUpdate.Services.Properties;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.ApciDbUpdate.Services {
    /// <summary>
    /// With one instance per session, each client has its own agent proxy, callback channel and
    /// group ID.
    /// </summary>
    [ServiceBehavior(Namespace = "http://SeldeVan/Waf/ApciDbUpdate", InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ApciDbUpdateFileDownloadService : IApciDbUpdateFileDownloadService, IDownloadServiceClientContract {
        /// <summary>
        /// Created lazily by InitializeService and reset to null by CloseService, after which the
        /// next request rebuilds it.
        /// </summary>
        private IService<IDownloadServiceAgentContract> service;
        private IApciDbUpdateFileDownloadClient apciDbUpdateFileDownloadClient;
        /// <summary>
        /// The only group whose agent events are forwarded. Each InitiateGroupDownload or
        /// SubscribeToPendingDownloadProgress call overwrites it.
        /// </summary>
        private string groupDownloadId;

        /// <summary>
        /// Opens both channels if needed, asks the agent to start a group download and returns the
        /// agent's group ID to the caller.
        /// </summary>
        public string InitiateGroupDownload(InitiateGroupDownloadRequest request) {
            Tracer.TraceVerboseEntered();

            InitializeCallbackChannel();
            InitializeService(request.UserId, request.ClientId, request.AppName, request.AppVersion);

            // The qualified name selects the agent's request type rather than this service's
            // request type of the same name. ReportFileProgress true makes the agent send per-file
            // callbacks.
            var groupDownloadRequest = new Fido.Agent.Gateway.Contract.InitiateGroupDownloadRequest {
                FilenameList = new List<string>(request.Files),
                Priority = DownloadPriorities.Automatic,
                ReportFileProgress = true,
            };
            
            var groupDownloadResponse = service.Proxy.InitiateGroupDownload(groupDownloadRequest);
            groupDownloadId = groupDownloadResponse.GroupDownloadID;

            Tracer.TraceVerboseLeaving();
            return groupDownloadId;
        }

        /// <summary>
        /// Attaches to a download the agent already runs, under the caller's group ID, and returns
        /// the agent's current progress value.
        /// </summary>
        public int SubscribeToPendingDownloadProgress(SubscribeToPendingDownloadProgressRequest request) {
            Tracer.TraceVerboseEntered();

            InitializeCallbackChannel();
            InitializeService(request.UserId, request.ClientId, request.AppName, request.AppVersion);

            var subscribePendingDownloadRequest = new Fido.Agent.Gateway.Contract.SubscribeToPendingDownloadProgressRequest {
                GroupDownloadID = request.GroupDownloadId,
                ReportFileProgress = true
            };
            var subscribeToPendingDownloadResponse = service.Proxy.SubscribeToPendingDownloadProgress(subscribePendingDownloadRequest);
            // Storing the caller's ID makes the callback filters accept this group's events.
            groupDownloadId = request.GroupDownloadId;

            Tracer.TraceVerboseLeaving();
            return subscribeToPendingDownloadResponse.CurrentProgress;
        }

        public void ReportProgress(ReportProgressRequest request) {
            Tracer.TraceVerboseEntered();

            // Events for any other group, or arriving when no client channel is open, are dropped.
            if (request.GroupDownloadID != groupDownloadId || apciDbUpdateFileDownloadClient == null) {
                Tracer.TraceVerboseLeaving();
                return;
            }

            apciDbUpdateFileDownloadClient.DownloadProgress(new DownloadProgress {
                GroupDownloadID = request.GroupDownloadID,
                Progress = request.Progress,
                Bandwidth = request.Bandwidth,
                EstimatedTimeLeftToCompleteDownload = (int)request.EstimatedTimeLeftToCompleteDownload,
                DownloadedFileSize = request.DownloadedFileSize,
                TotalFileSize = request.TotalFileSize
            });

            Tracer.TraceVerboseLeaving();
        }

        public void ReportFileProgress(ReportFileProgressRequest request) {
            Tracer.TraceVerboseEntered();

            // Uses the same group and client filter, then passes the per-file counts and progress
            // to the client.
            if (request.GroupDownloadID != groupDownloadId || apciDbUpdateFileDownloadClient == null) {
                Tracer.TraceVerboseLeaving();
                return;
            }

            apciDbUpdateFileDownloadClient.FileDownloadProgress(new FileDownloadProgress {
                AllFilesCount = request.AllFilesCount,
                AwaitingFilesCount = request.AwaitingFilesCount,
                Filename = request.Filename,
                FileProgress = request.FileProgress,
                GroupDownloadID = request.GroupDownloadID,
                GroupProgress = request.GroupProgress
            });

            Tracer.TraceVerboseLeaving();
        }

        public void FileDownloadWarning(FileDownloadWarningRequest request) {
            Tracer.TraceVerboseEntered();

            if (request.GroupDownloadID != groupDownloadId || apciDbUpdateFileDownloadClient == null) {
                Tracer.TraceVerboseLeaving();
                return;
            }

            apciDbUpdateFileDownloadClient.DownloadWarning(new DownloadWarning {
                GroupDownloadID = request.GroupDownloadID,
                Filename = request.Filename,
                ErrorMessage = request.ErrorMessage
            });
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Completion and failure both reach the client as DownloadFinished, told apart by Success.
        /// Only a failure carries the message and the failed file name.
        /// </summary>
        public void GroupDownloadCompleted(GroupDownloadCompletedRequest request) {
            Tracer.TraceVerboseEntered();
            if (request.GroupDownloadID != groupDownloadId || apciDbUpdateFileDownloadClient == null) {
                Tracer.TraceVerboseLeaving();
                return;
            }

            apciDbUpdateFileDownloadClient.DownloadFinished(new DownloadResult {
                GroupDownloadId = request.GroupDownloadID,
                Success = true
            });
            Tracer.TraceVerboseLeaving();
        }

        public void GroupDownloadFailed(GroupDownloadFailedRequest request) {
            Tracer.TraceVerboseEntered();

            if (request.GroupDownloadID != groupDownloadId || apciDbUpdateFileDownloadClient == null) {
                Tracer.TraceVerboseLeaving();
                return;
            }

            apciDbUpdateFileDownloadClient.DownloadFinished(new DownloadResult {
                GroupDownloadId = request.GroupDownloadID,
                ErrorMessage = request.ErrorMessage,
                FailedFileName = request.FailedFilename,
                Success = false
            });
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Returns early while a client channel exists, so the channel events are hooked again only
        /// after CloseService has cleared it.
        /// </summary>
        private void InitializeCallbackChannel() {
            if (apciDbUpdateFileDownloadClient != null) {
                return;
            }
            
            try {
                // Closing or faulting the incoming session channel closes both the agent proxy and
                // the client channel.
                OperationContext.Current.Channel.Closed += (sender, args) => CloseService();
                OperationContext.Current.Channel.Faulted += (sender, args) => CloseService();
                
                apciDbUpdateFileDownloadClient = OperationContext.Current.GetCallbackChannel<IApciDbUpdateFileDownloadClient>();
            }
            catch (Exception ex) {
                Tracer.TraceException(ex, "Failed to get Callback Channel for IApciDbUpdateFileDownloadClient");
                Tracer.TraceVerboseLeaving();
                // Rethrows, and the public operations do not catch it, so the calling operation
                // fails.
                throw;
            }
        }
        
        /// <summary>
        /// Builds the agent proxy only once per session. The user, client, app name and version of
        /// the first request reach the agent through the extension. Later values are ignored until
        /// CloseService clears the proxy.
        /// </summary>
        private void InitializeService(string userId, int clientId, string appName, string appVersion) {
            if (service != null) {
                return;
            }

            var serviceFactory = new ServiceFactory();

            // The binding configuration is looked up by the name held in the settings.
            var binding = new WSDualHttpBinding(Settings.Default.FidoBindingName);
            
            // Passing this instance makes the agent's duplex callbacks land on this session's
            // reporting methods.
            var instanceContext = new InstanceContext(this);
            service = serviceFactory.GetService<IDownloadServiceAgentContract>(binding, instanceContext);

            var agentClientInfoExtension = new AgentClientInfoExtension(userId, clientId, appName, appVersion);
            service.AddExtension(agentClientInfoExtension);

            if (service.Factory != null && service.Factory.Credentials != null) {
                // Lets the agent impersonate the caller's Windows identity. This is skipped when
                // the factory or its credentials are null.
                service.Factory.Credentials.Windows.AllowedImpersonationLevel = TokenImpersonationLevel.Impersonation;
            }

            var agentClientInfoBehaviour = new AgentClientInfoBehaviour();
            service.AddEndpointBehavior(agentClientInfoBehaviour);
            
            // A fault on the agent proxy runs the same cleanup as a closed client channel.
            service.Faulted += CloseService;
        }

        /// <summary>
        /// Each close has its own try so that a failure closing the proxy still lets the client
        /// channel close. The finally blocks null the fields, so forwarding stops and later
        /// requests rebuild the channels.
        /// </summary>
        private void CloseService() {
            if (service != null) {
                try {
                    service.Close();
                }
                catch (Exception ex) {
                    Tracer.TraceVerbose("Exception closing service: {0}", ex.Message);
                }
                finally {
                    service = null;
                }
            }


            if (apciDbUpdateFileDownloadClient != null) {
                try {
                    ((ICommunicationObject)apciDbUpdateFileDownloadClient).Close();
                }
                catch (Exception ex) {
                    Tracer.TraceVerbose("Exception closing callback channel: {0}", ex.Message);
                }
                finally {
                    apciDbUpdateFileDownloadClient = null;
                }
            }
        }
    }
}

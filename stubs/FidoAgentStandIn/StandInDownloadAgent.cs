// Stand-in for the file download (Fido) agent: a group download copies the named files from the central
// folder (where the "server" files lie) into a folder of its own under the agent folder, reporting progress on
// the caller's callback; the file provider then hands the downloaded files out and forgets them once the
// download is confirmed.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using SeldeVan.Fido.Agent.Gateway.Contract;

namespace FidoAgentStandIn
{
    public sealed class GroupDownload
    {
        public string Id { get; set; }
        public List<string> Files { get; set; }
        public int Progress { get; set; }
        public IDownloadServiceClientContract Callback { get; set; }
        public bool ReportFileProgress { get; set; }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public sealed class StandInDownloadAgent : IDownloadServiceAgentContract, IFileProviderContract
    {
        private readonly string centralFolder;
        private readonly string agentFolder;
        private readonly ConcurrentDictionary<string, GroupDownload> groups = new ConcurrentDictionary<string, GroupDownload>();

        public StandInDownloadAgent(string centralFolder, string agentFolder)
        {
            this.centralFolder = centralFolder;
            this.agentFolder = agentFolder;
        }

        public InitiateGroupDownloadResponse InitiateGroupDownload(InitiateGroupDownloadRequest request)
        {
            var group = new GroupDownload
            {
                Id = Guid.NewGuid().ToString("N"),
                Files = (request.FilenameList ?? new List<string>()).ToList(),
                Callback = CurrentCallback(),
                ReportFileProgress = request.ReportFileProgress
            };
            groups[group.Id] = group;
            ThreadPool.QueueUserWorkItem(_ => Download(group));
            return new InitiateGroupDownloadResponse { GroupDownloadID = group.Id };
        }

        public SubscribeToPendingDownloadProgressResponse SubscribeToPendingDownloadProgress(SubscribeToPendingDownloadProgressRequest request)
        {
            GroupDownload group;
            if (!groups.TryGetValue(request.GroupDownloadID ?? string.Empty, out group))
            {
                throw new FaultException("No pending group download " + request.GroupDownloadID);
            }
            group.Callback = CurrentCallback() ?? group.Callback;
            group.ReportFileProgress = request.ReportFileProgress;
            return new SubscribeToPendingDownloadProgressResponse { CurrentProgress = group.Progress };
        }

        public GetDownloadedFileResponse GetDownloadedFile(GetDownloadedFileRequest request)
        {
            string path = DownloadedPath(request.GroupDownloadID, request.Filename);
            if (!File.Exists(path))
            {
                throw new FaultException(string.Format("File {0} of group {1} is not downloaded.", request.Filename, request.GroupDownloadID));
            }
            return new GetDownloadedFileResponse { FileStream = File.OpenRead(path) };
        }

        public void ConfirmDownloadFinished(ConfirmDownloadFinishedRequest request)
        {
            string path = DownloadedPath(request.GroupDownloadID, request.Filename);
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        /// <summary>Copies the group's files one by one, reporting progress; a missing file fails the group.</summary>
        public void Download(GroupDownload group)
        {
            string folder = Path.Combine(agentFolder, group.Id);
            Directory.CreateDirectory(folder);
            long total = group.Files.Select(f => Path.Combine(centralFolder, f)).Where(File.Exists).Sum(f => new FileInfo(f).Length);
            long done = 0;
            for (int i = 0; i < group.Files.Count; i++)
            {
                string name = group.Files[i];
                string source = Path.Combine(centralFolder, name);
                if (!File.Exists(source))
                {
                    Report(group, c => c.GroupDownloadFailed(new GroupDownloadFailedRequest { GroupDownloadID = group.Id, FailedFilename = name, ErrorMessage = "The file is not on the server." }));
                    return;
                }

                File.Copy(source, Path.Combine(folder, name), true);
                done += new FileInfo(source).Length;
                group.Progress = (i + 1) * 100 / group.Files.Count;
                if (group.ReportFileProgress)
                {
                    Report(group, c => c.ReportFileProgress(new ReportFileProgressRequest
                    {
                        GroupDownloadID = group.Id, Filename = name, FileProgress = 100, GroupProgress = group.Progress,
                        AllFilesCount = group.Files.Count, AwaitingFilesCount = group.Files.Count - i - 1
                    }));
                }
                Report(group, c => c.ReportProgress(new ReportProgressRequest
                {
                    GroupDownloadID = group.Id, Progress = group.Progress, DownloadedFileSize = done, TotalFileSize = total
                }));
            }
            group.Progress = 100;
            Report(group, c => c.GroupDownloadCompleted(new GroupDownloadCompletedRequest { GroupDownloadID = group.Id }));
        }

        private static void Report(GroupDownload group, Action<IDownloadServiceClientContract> report)
        {
            if (group.Callback == null)
            {
                return;
            }
            try
            {
                report(group.Callback);
            }
            catch (CommunicationException)
            {
                group.Callback = null;
            }
            catch (TimeoutException)
            {
                group.Callback = null;
            }
        }

        private string DownloadedPath(string groupId, string fileName)
        {
            return Path.Combine(agentFolder, Path.GetFileName(groupId ?? string.Empty), Path.GetFileName(fileName ?? string.Empty));
        }

        private static IDownloadServiceClientContract CurrentCallback()
        {
            return OperationContext.Current == null ? null : OperationContext.Current.GetCallbackChannel<IDownloadServiceClientContract>();
        }
    }
}

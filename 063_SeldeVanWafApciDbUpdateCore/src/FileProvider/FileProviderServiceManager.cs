/*
 * Fetches a finished download's file from a file provider service over basic HTTP, writes it to a
 * local path and then confirms the download to the service. The constructor hands the caller
 * identity to a service extension and an endpoint behaviour once, and every later call through the
 * manager goes out with them. The steps always run in the same order: fetch the stream, write it
 * to disk, confirm. Confirmation is therefore sent only after the whole file has been written, and
 * any exception before that point skips it.
 */
using System.IO;
using System.ServiceModel;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Fido.Agent.Gateway.Contract;
using SeldeVan.Waf.ApciDbUpdate.Core.Common;
using SeldeVan.Waf.ApciDbUpdate.Core.Properties;
using BindingType = SeldeVan.Waf.ApciDbUpdate.Core.Common.BindingType;

namespace SeldeVan.Waf.ApciDbUpdate.Core.FileProvider
{
    internal class FileProviderServiceManager : ServiceManager<IFileProviderContract>
    {
        /// <summary>
        /// The user, client and app values are attached here a single time and apply to all later
        /// calls made through this manager.
        /// </summary>
        public FileProviderServiceManager(IServiceFactory factory, string userId, int clientId, string appName, string appVersion) : base(factory)
        {
            Service.AddExtension(new AgentClientInfoExtension(
                userId, 
                clientId,
                appName,
                appVersion));

            Service.AddEndpointBehavior(new AgentClientInfoBehaviour());
        }

        /// <summary>
        /// Path.GetTempFileName creates an empty, uniquely named temp file and returns its path,
        /// which PersistFile then overwrites.
        /// </summary>
        public DownloadedFile GetLocalDownloadedFilePath(string groupId, string fileId)
        {
            return this.GetLocalDownloadedFilePath(groupId, fileId, Path.GetTempFileName());
        }

        public DownloadedFile GetLocalDownloadedFilePath(string groupId, string fileId, string path)
        {
            Tracer.TraceVerboseEntered();

            var downloadedFileResponse = this.GetDownloadedFileResponse(groupId, fileId);
            // The service stream is disposed after writing, even if PersistFile throws.
            using (var fileStreamFromService = downloadedFileResponse.FileStream)
            {
                PersistFile(path, fileStreamFromService);
            }

            // Runs only after the stream has been fully copied; if fetching or writing throws, the
            // confirmation is never sent.
            this.ConfirmDownloadFinished(groupId, fileId);

            Tracer.TraceVerboseLeaving();

            return new DownloadedFile()
            {
                Path = path,
                FidoId = fileId,
                GroupId = groupId
            };
        }

        private void ConfirmDownloadFinished(string groupId, string fileId)
        {
            var confirmRequest = new ConfirmDownloadFinishedRequest()
            {
                GroupDownloadID = groupId,
                Filename = fileId
            };

            this.Service.Proxy.ConfirmDownloadFinished(confirmRequest);
        }

        private GetDownloadedFileResponse GetDownloadedFileResponse(string groupId, string fileId)
        {
            var request = new GetDownloadedFileRequest()
            {
                GroupDownloadID = groupId,
                Filename = fileId
            };

            return this.Service.Proxy.GetDownloadedFile(request);
        }

        private static void PersistFile(string path, Stream stream)
        {
            // Copies in 32 KB chunks until Read returns 0 at the end of the stream. File.Create
            // truncates any existing file, and the byte count is used only for the trace message.
            var bytesWritten = 0;
            using (var fileStream = File.Create(path))
            {
                var buffer = new byte[32 * 1024];
                int read;

                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    fileStream.Write(buffer, 0, read);
                    bytesWritten += read;
                }
            }

            Tracer.TraceVerbose("Wrote {0} bytes to patch file {1}.", bytesWritten, path);
        }

        /// <summary>
        /// The binding configuration name is read from the application settings.
        /// </summary>
        protected override IService<IFileProviderContract> MakeService(IServiceFactory factory, BindingType bindingType)
        {            
            return factory.GetService<IFileProviderContract>(
                new BasicHttpBinding(Settings.Default.FileProviderBindingName));
        }
    }
}

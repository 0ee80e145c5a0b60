/*
 * Asks the product history writer service for the replay files of a session. If any exist, it zips
 * them together with the ReplayFiles.map file from their folder into the target file. Only the
 * first session in the sequence is exported. When the service returns nothing, or returns just one
 * path that does not exist, no archive is written. Service errors are raised as exceptions.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SeldeVan.Baf.Utility.ServiceContracts;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductHistory.Ui.Proxies;
using SeldeVan.Waf.ProductHistory.Ui.Properties;

namespace SeldeVan.Waf.ProductHistory.Ui.Exporting
{
    internal class ReplayDataFilesExporter : IReplayDataFilesExporter
    {
        private readonly IServiceFactory serviceFactory;

        public ReplayDataFilesExporter(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory;
        }

        public void ExportReplayDataFilesFor(IEnumerable<ProductSession> sessions, string toFile)
        {
            Tracer.TraceVerboseEntered(sessions, toFile);
            
            // An empty session sequence leaves firstSession null, so no archive is created and the
            // method returns normally.
            var firstSession = sessions.FirstOrDefault();
            if (firstSession != null)
            {
                List<string> fileNames = GetReplayChassisFiles(firstSession);
                bool noChassisFiles = fileNames.Count == 0;
                // A single returned path that is neither an existing file nor a folder counts as
                // missing, so no archive is made.
                bool chassisDirectoryMissing = fileNames.Count == 1 && (!File.Exists(fileNames[0]) && !Directory.Exists(fileNames[0]));
                if (!noChassisFiles && !chassisDirectoryMissing)
                {                    
                    // The map file is expected in the parent folder of the first returned path and
                    // is added to the list of files to archive.
                    string replayFilesFolder = Directory.GetParent(fileNames[0]).FullName + "\\";                    
                    fileNames.Add(replayFilesFolder + "ReplayFiles.map");

                    Waf.Common.Utility.CreateArchive(toFile, fileNames);
                }
            }

            Tracer.TraceVerboseLeaving();
        }

        private List<string> GetReplayChassisFiles(ProductSession session)
        {
            var service = serviceFactory.GetProductHistoryWriterService();
            // The request covers just one session id and uses the replay data path from settings.
            var siebelRequest = new ExportReplayRequest();
            siebelRequest.SessionIds = new[] { session.SessionId };
            siebelRequest.ReplayFilesPath = Settings.Default.GradeXReplayDataPath;

            var exportReplayRequest = siebelRequest;
            var response = service.Proxy.ExportReplay(exportReplayRequest);

            // A service error becomes an exception with its description, which propagates to the
            // export caller.
            if (response.Error != null)
            {
                throw new System.Exception(response.Error.Description);
            }

            return response.ExportResult.Select(x => x.FileName).ToList();
        }
    }
}

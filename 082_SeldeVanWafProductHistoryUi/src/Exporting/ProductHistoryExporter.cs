/*
 * Builds a product history archive for one product. It pages through the product's stored sessions
 * in chunks and adds the current session. The session exporter writes them all into a new
 * temporary folder, a manifest is written beside them, and the folder's top-level entries are
 * packed into the target file. The business task logger records entry and exit with an OK or NOK
 * outcome. Whether the export succeeds or fails, the temporary folder is then deleted by a
 * thread-pool work item.
 */
using SeldeVan.Baf.Utility;
using Tracing = SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ProductHistory.Ui.Common.Util;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Waf.ProductHistory.Ui.Repositories;
using SeldeVan.Waf.Utility.Common;
using SeldeVan.Waf.Utility.Threading;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

#pragma warning disable 1591

namespace SeldeVan.Waf.ProductHistory.Ui.Exporting
{
    using Services;
    using Common = SeldeVan.Waf.Common;

    internal class ProductHistoryExporter : IProductHistoryExporter
    {
        /// <summary>
        /// Passed to both the entry and the exit log calls, so the two messages share one rule.
        /// </summary>
        private const LoggingRule LR_0077 = LoggingRule._0077;

        private readonly IBusinessTaskLogger businessTaskLogger;

        private readonly IProductSessionExporter productSessionExporter;

        private readonly IProductSessionRepository productSessionRepository;

        private readonly IThreadingServices threadingServices;

        public ProductHistoryExporter(IProductSessionRepository productSessionRepository, IProductSessionExporter productSessionExporter, IThreadingServices threadingServices, IBusinessTaskLogger businessTaskLogger)
        {
            this.productSessionRepository = productSessionRepository;
            this.productSessionExporter = productSessionExporter;
            this.threadingServices = threadingServices;
            this.businessTaskLogger = businessTaskLogger;
        }

        /// <summary>
        /// On success the exit message carries the target file and the sorted work order numbers.
        /// On any failure it logs NOK with an empty session list and rethrows, so the caller still
        /// gets the original exception.
        /// </summary>
        public void ExportHistoryFor(ProductIdentification product, ProductSession currentSession, string toFile)
        {
            Tracing.Tracer.TraceVerboseEntered(product, toFile);

            businessTaskLogger.LogEntryMessageFor(LR_0077, product);

            // Starts empty so the finally block can tell whether a folder was created. If
            // CreateTempFolder throws, nothing is queued for deletion.
            string tempDirectory = string.Empty;

            try
            {
                tempDirectory = Common.Utility.CreateTempFolder();

                string[] exportedSessions = ExportHistory(product, currentSession, tempDirectory);

                // The manifest must be in the folder before compression, because the archive only
                // takes what is in the folder at that moment.
                CreateManifestFile(tempDirectory, product);

                CompressExportedFiles(toFile, tempDirectory);

                businessTaskLogger.LogExitMessageFor(
                    LR_0077,
                    "OK",
                    toFile,
                    string.Join(", ", exportedSessions));
            }
            catch (Exception exception)
            {
                Tracing.Tracer.TraceException(exception);
                businessTaskLogger.LogExitMessageFor(
                    LR_0077,
                    "NOK",
                    toFile,
                    string.Empty);
                throw;
            }
            finally
            {
                if (!string.IsNullOrEmpty(tempDirectory))
                {
                    // Deletion is queued instead of waited on, so this method returns at once. A
                    // failed delete is only traced and never reaches the caller.
                    DeleteDirectoryAsync(tempDirectory);
                }
            }

            // Only reached on success, because the rethrow skips it.
            Tracing.Tracer.TraceVerboseLeaving();
        }

        private string[] ExportHistory(
            ProductIdentification productIdentification,
            ProductSession currentSession,
            string destinationDirectory)
        {
            List<ProductSession> sessions = new List<ProductSession>();

            IList<ProductSession> recentSessions;
            // Chunk numbers start at 1 and go up by one per repository call.
            int chunkNumber = 1;
            do
            {
                // With a chunk size of 50 and chunks of 50, 50 and 12 sessions, the calls use
                // chunks 1, 2 and 3. The loop stops because 12 is not 50, leaving 112 stored
                // sessions. If the last full chunk holds exactly 50, one more call returns an
                // empty chunk and ends the loop.
                recentSessions = productSessionRepository.GetRecentSessions(productIdentification, chunkNumber++, Properties.Settings.Default.ExportProductSessionRetrievalChunkSize);    
                sessions.AddRange(recentSessions);
            }
            while (recentSessions.Count == Properties.Settings.Default.ExportProductSessionRetrievalChunkSize);

            // The current session goes last, after every stored one, so the exporter always gets
            // it.
            sessions.Add(currentSession);

            productSessionExporter.ExportSessionsFor(productIdentification, sessions, destinationDirectory);

            // The returned numbers feed only the exit log message; sorting makes the list easy to
            // read there.
            return sessions.Select(session => session.WorkOrderNo).OrderBy(workOrderNo => workOrderNo).ToArray();
        }

        private void CreateManifestFile(string destinationDirectory, ProductIdentification product)
        {
            string manifestFileName = Properties.Settings.Default.ImportExportProductHistoryManifestFileName;
            string destinationFile = Path.Combine(destinationDirectory, manifestFileName);
            // Application joins the host application name and version with a comma. Created is
            // taken in UTC.
            ProductHistoryManifest manifest = new ProductHistoryManifest
                                                                 {
                                                                     Application = string.Format(
                                                                         "{0}, {1}", 
                                                                         Common.Utility.HostApplication, 
                                                                         Common.Utility.HostApplicationVersion),
                                                                     FileFormatVersion = Properties.Settings.Default.ExportProductHistoryFileFormatVersion, 
                                                                     Created = DateTime.UtcNow,
                                                                     ProductIdentification = product 
                                                                 };

            // File.Create replaces any file of the same name already in the folder.
            using (FileStream stream = File.Create(destinationFile))
            {
                manifest.Save(stream);
            }
        }

        private static void CompressExportedFiles(string destinationFileName, string tempDirectory)
        {
            // Only top-level directories and files are listed; CreateArchive receives the
            // directory paths as they are.
            List<string> filesToCompress = Directory.GetDirectories(tempDirectory).Union(Directory.GetFiles(tempDirectory)).ToList();
            Common.Utility.CreateArchive(destinationFileName, filesToCompress);
        }

        private void DeleteDirectoryAsync(string directory)
        {
            var threadPool = threadingServices.ThreadPool;

            threadPool.QueueUserWorkItem(_ =>
            {
                DeleteDirectory(directory);
            });
        }

        /// <summary>
        /// Runs on a pool thread, so every exception is caught and traced here; an unhandled one
        /// would not reach any caller.
        /// </summary>
        private static void DeleteDirectory(string directory)
        {
            try
            {
                // Recursive delete, so the exported session files and subfolders go with the
                // folder.
                Directory.Delete(directory, true);
            }
            catch (Exception exception)
            {
                Tracing.Tracer.TraceException(exception);
            }
        }
    }
}

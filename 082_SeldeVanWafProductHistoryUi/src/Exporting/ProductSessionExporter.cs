/*
 * Exports the chosen sessions of one product into a folder as two files. One is a product session
 * log archive that includes job cards, named Psl_<product>; the other is a replay data archive
 * named Replay_<product>. Both exports run at the same time: the replay archive on a task, the log
 * archive on the calling thread. The call returns only after both have finished. File extensions
 * come from the application settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Waf.ProductHistory.Ui.Properties;

namespace SeldeVan.Waf.ProductHistory.Ui.Exporting
{
    internal class ProductSessionExporter : IProductSessionExporter
    {
        private readonly IProductSessionLogWithVcadsJobcardsExporter productSessionLogExporter;
        private readonly IReplayDataFilesExporter replayDataFilesExporter;
        
        public ProductSessionExporter(IProductSessionLogWithVcadsJobcardsExporter productSessionLogExporter 
            , IReplayDataFilesExporter replayDataFilesExporter)
        {
            this.productSessionLogExporter = productSessionLogExporter;
            this.replayDataFilesExporter = replayDataFilesExporter;
        }

        public void ExportSessionsFor(ProductIdentification product, IEnumerable<ProductSession> sessionsToExport, string toDirectory)
        {
            Baf.Utility.Tracing.Tracer.TraceVerboseEntered(product, sessionsToExport);
            // Creates the target folder, and does nothing if it already exists.
            Directory.CreateDirectory(toDirectory);

            // Strips spaces from the product text for the file names, so "AB 123456" becomes
            // "AB123456". An empty product gives names such as "Psl_." followed by the extension.
            var toFileNameWithoutExtension = string.Concat(product.ToString().Split(new []{' '}, StringSplitOptions.RemoveEmptyEntries));
            // The replay export runs on a task while the log archive is built on this thread. Wait
            // blocks until the task is done and rethrows a replay failure as AggregateException.
            // If the log export throws, Wait is never reached.
            var replayFilesTask = Task.Factory.StartNew(() => ExportReplayFiles(sessionsToExport, toDirectory, toFileNameWithoutExtension));
            ExportProductSessionLogWithVcadsJobcards(sessionsToExport, toDirectory, toFileNameWithoutExtension);
            replayFilesTask.Wait();
             
            Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();
        }

        private void ExportProductSessionLogWithVcadsJobcards(IEnumerable<ProductSession> sessions, string outputDirectory, string toFileNameWithoutExtension)
        {
            // For example, the name is Psl_AB123456 followed by the configured session log
            // extension.
            var fileName = string.Format("Psl_{0}.{1}", toFileNameWithoutExtension, Settings.Default.ImportExportProductSessionLogFileExtension);
            var toFile = Path.Combine(outputDirectory, fileName);

            productSessionLogExporter.ExportProductSessionLogsWithVcadsJobcardsFor(sessions, toFile);
        }

        private void ExportReplayFiles(IEnumerable<ProductSession> sessions, string outputDirectory, string toFileNameWithoutExtension)
        {
            // Same naming scheme as the log archive, with the Replay_ prefix and the replay
            // extension from settings.
            string fileName = String.Format("Replay_{0}.{1}", toFileNameWithoutExtension, Settings.Default.ImportExportReplayDataFileExtension);
            string toFile = Path.Combine(outputDirectory, fileName);

            replayDataFilesExporter.ExportReplayDataFilesFor(sessions, toFile);
        }
    }
}

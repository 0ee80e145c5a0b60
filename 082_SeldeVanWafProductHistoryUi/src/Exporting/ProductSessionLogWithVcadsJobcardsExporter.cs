/*
 * Builds a single archive holding the session log files and job card files for the given sessions,
 * then removes the loose source files. Job card export runs on a task while session logs are
 * exported on the calling thread. Both lists are merged before the archive is created with the
 * configured password. Deletion is queued to the thread pool afterwards, so it must not start
 * before the archive has been written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SeldeVan.Baf.Utility.ServiceContracts;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductHistory.Ui.Common.Util;
using SeldeVan.Waf.ProductHistory.Ui.Proxies;
using SeldeVan.Waf.Utility.Threading;

namespace SeldeVan.Waf.ProductHistory.Ui.Exporting
{
    internal class ProductSessionLogWithVcadsJobcardsExporter : IProductSessionLogWithVcadsJobcardsExporter
    {
        private readonly IProductSessionLogFilePassword password;
        private readonly IProductSessionLogExporter productSessionLogExporter;
        private readonly IThreadingServices threadingServices;
        private readonly IVcadsJobcardExporter vcadsJobcardExporter;

        public ProductSessionLogWithVcadsJobcardsExporter(
            IProductSessionLogExporter productSessionLogExporter, 
            IVcadsJobcardExporter vcadsJobcardExporter,
            IProductSessionLogFilePassword password,
            IThreadingServices threadingServices)
        {
            this.productSessionLogExporter = productSessionLogExporter;
            this.vcadsJobcardExporter = vcadsJobcardExporter;
            this.password = password;
            this.threadingServices = threadingServices;
        }

        public void ExportProductSessionLogsWithVcadsJobcardsFor(IEnumerable<ProductSession> sessions, string toFile)
        {
            Tracer.TraceVerboseEntered(sessions, toFile);
            // Job card export starts in parallel so it overlaps the session log service calls on
            // this thread.
            var vcadsJobcardTask = Task<IList<string>>.Factory.StartNew(() => vcadsJobcardExporter.ExportVcadsJobcardsFor(sessions));
            var productSessionLogFiles = productSessionLogExporter.ExportProductSessionLogsFor(sessions);
            // Result waits for the job cards and rethrows their failure as AggregateException.
            // Union drops duplicate paths before archiving.
            var allSourceFiles = productSessionLogFiles.Union(vcadsJobcardTask.Result).ToList();

            // The password object's ToString value is passed to the archive call.
            Waf.Common.Utility.CreateArchive(toFile, allSourceFiles, password.ToString(), null);
            // Deletion is queued and not awaited, so this method returns before the source files
            // are gone.
            DeleteSourceFilesAsync(allSourceFiles);

            Tracer.TraceVerboseLeaving();
        }

        private void DeleteSourceFilesAsync(List<string> fileNames)
        {
            var threadPool = threadingServices.ThreadPool;
            threadPool.QueueUserWorkItem(_ => DeleteSourceFiles(fileNames));
        }

        private static void DeleteSourceFiles(List<string> fileNames)
        {
            // A failing delete ends the loop and leaves the later files in place. The exception is
            // traced, not rethrown, because no caller waits on this work item.
            try
            {
                fileNames.ForEach(File.Delete);
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }
        }
    }
}

/*
 * Reads a product history archive back in. CanImport opens only the manifest entry and checks its
 * file format version against a configured pattern. ImportFrom reads the product from the manifest
 * and extracts the archive into a temporary folder. It imports replay data files on a background
 * task while session log files are imported on the calling thread. The child results are merged,
 * and only the first error is copied into one result for the whole archive. ImportFrom reports
 * problems through that result instead of throwing, and it queues the extraction folder for
 * deletion on the thread pool.
 */
using SeldeVan.Baf.Utility;
using Tracing = SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ProductHistory.Ui.Exporting;
using SeldeVan.Waf.Utility.Common;
using SeldeVan.Waf.Utility.Threading;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

#pragma warning disable 1591

namespace SeldeVan.Waf.ProductHistory.Ui.Importing
{
    using Domain;
    using Common = SeldeVan.Waf.Common;

    internal class ProductHistoryImporter : IProductHistoryImporter
    {
        private readonly IProductSessionLogWithVcadsJobcardsImporter productSessionLogWithVcadsJobcardsImporter;

        private readonly IReplayDataFileImporter replayDataFileImporter;

        private readonly IThreadingServices threadingServices;

        public ProductHistoryImporter(
            IProductSessionLogWithVcadsJobcardsImporter productSessionLogWithVcadsJobcardsImporter,
            IReplayDataFileImporter replayDataFileImporter,
            IThreadingServices threadingServices)
        {
            this.productSessionLogWithVcadsJobcardsImporter = productSessionLogWithVcadsJobcardsImporter;
            this.replayDataFileImporter = replayDataFileImporter;
            this.threadingServices = threadingServices;
        }

        /// <summary>
        /// Returns false for a missing file, a missing or unreadable manifest, or a version that
        /// does not match. Every exception from reading the archive is swallowed, so this never
        /// throws for bad input.
        /// </summary>
        public bool CanImport(string sourceFile)
        {
            Tracing.Tracer.TraceVerboseEntered(sourceFile);

            if (false == File.Exists(sourceFile))
            {
                Tracing.Tracer.TraceVerboseLeaving(false);
                return false;
            }

            try
            {
                ProductHistoryManifest manifest = ReadManifestFrom(sourceFile);
                string fileFormatVersion = manifest.FileFormatVersion;
                string importablePatternOfFileFormatVersion = Properties.Settings.Default.ImportableProductHistoryFileFormatVersionRegex;
                // Regex.IsMatch is unanchored, so a pattern without ^ and $ also accepts versions
                // that merely contain a matching part.
                bool result = Regex.IsMatch(fileFormatVersion, importablePatternOfFileFormatVersion);

                Tracing.Tracer.TraceVerboseLeaving(result);
                return result;
            }
            catch
            {
                Tracing.Tracer.TraceVerboseLeaving(false);
                return false;
            }
        }

        /// <summary>
        /// The catch blocks turn every exception into an error on the result. The archive-specific
        /// catch comes first so archive failures get InputFileError instead of General.
        /// </summary>
        public ImportResult ImportFrom(string sourceFile)
        {
            Tracing.Tracer.TraceVerboseEntered(sourceFile);

            // FileName starts as the archive's bare name; HandleAnyErrors may add the name of the
            // child file that failed.
            ImportResult importResult = new ImportResult() { FileName = Path.GetFileName(sourceFile) };

            try
            {
                if (File.Exists(sourceFile))
                {
                    ImportFromFileKnownToExist(sourceFile, importResult);
                }
                else
                {
                    HandleFileNotFound(importResult);
                }
            }
            catch (Common.ArchiveException exception)
            {
                HandleArchiveException(exception, importResult);
            }
            catch (Exception exception)
            {
                HandleException(exception, importResult);
            }

            Tracing.Tracer.TraceVerboseLeaving(importResult);

            return importResult;
        }

        /// <summary>
        /// The manifest is read before the temporary folder is created. A missing manifest
        /// therefore throws while extractionFolder is still empty, and no deletion is queued.
        /// </summary>
        private void ImportFromFileKnownToExist(string sourceFile, ImportResult importResult)
        {
            string extractionFolder = string.Empty;

            try
            {
                ReadChassisIdFromManifest(sourceFile, importResult);

                extractionFolder = Common.Utility.CreateTempFolder();

                Common.Utility.ExtractArchive(sourceFile, extractionFolder);

                // Only files directly in the extraction folder are considered; nested folders are
                // ignored.
                string[] extractedFiles = Directory.GetFiles(extractionFolder);

                // Replay files and session log files are imported at the same time. An exception
                // inside the task comes out of Result wrapped in an AggregateException and lands
                // in ImportFrom's general catch.
                Task<IEnumerable<ImportResult>> replayDataFilesImportTask = Task.Factory.StartNew(
                    () =>
                        {
                            return ImportReplayDataFiles(extractedFiles);
                        });

                // ToList forces the lazy session imports to run now, on this thread, while the
                // replay task runs in parallel.
                var productSessionImportResults = ImportProductSessionLogFiles(extractedFiles).ToList();

                // Result blocks until the replay imports finish. Union keeps the session results
                // first, so a session error wins over a replay error in HandleAnyErrors.
                IEnumerable<ImportResult> results = productSessionImportResults.Union(replayDataFilesImportTask.Result);

                HandleAnyErrors(importResult, results);
            }
            finally
            {
                if (!string.IsNullOrEmpty(extractionFolder))
                {
                    DeleteDirectoryAsync(extractionFolder);
                }
            }
        }

        private void ReadChassisIdFromManifest(string sourceFile, ImportResult importResult)
        {
            ProductHistoryManifest manifest = ReadManifestFrom(sourceFile);
            importResult.Product = manifest.ProductIdentification;
        }

        private ProductHistoryManifest ReadManifestFrom(string sourceFile)
        {
            string manifestFileName = Properties.Settings.Default.ImportExportProductHistoryManifestFileName;
            using (Stream stream = Common.Utility.OpenArchiveEntryInputStream(sourceFile, manifestFileName, string.Empty))
            {
                return ProductHistoryManifest.Load(stream);
            }
        }

        /// <summary>
        /// ToList makes the imports run inside the task. A lazy sequence would instead run on the
        /// thread that reads Result.
        /// </summary>
        private IEnumerable<ImportResult> ImportReplayDataFiles(IEnumerable<string> allFiles)
        {
            IEnumerable<string> replayDataFiles = allFiles.Where(IsReplayDataFile);
            return replayDataFiles.Select(file => replayDataFileImporter.ImportFrom(file)).ToList();
        }

        private bool IsReplayDataFile(string file)
        {
            // The setting holds the extension without its dot; Path.GetExtension returns it with
            // the dot, so one is added before comparing.
            string replayDataFileExtension = string.Format(".{0}", Properties.Settings.Default.ImportExportReplayDataFileExtension);
            // The comparison ignores case and uses the invariant culture, so upper- and lower-case
            // extensions match alike.
            return 0 == CaseInsensitiveComparer.DefaultInvariant.Compare(Path.GetExtension(file), replayDataFileExtension);
        }

        private IEnumerable<ImportResult> ImportProductSessionLogFiles(IEnumerable<string> allFiles)
        {
            IEnumerable<string> productSessionLogFiles = allFiles.Where(IsProductSessionLogFile);
            // Left lazy; each file is imported only when the caller enumerates the sequence.
            return productSessionLogFiles.Select(file => productSessionLogWithVcadsJobcardsImporter.ImportFrom(file));
        }

        private static bool IsProductSessionLogFile(string file)
        {
            string sessionLogFileExtension = string.Format(".{0}", Properties.Settings.Default.ImportExportProductSessionLogFileExtension);
            return 0 == CaseInsensitiveComparer.DefaultInvariant.Compare(Path.GetExtension(file), sessionLogFileExtension);
        }

        /// <summary>
        /// Takes only the first failing child result, even when several fail. For an archive
        /// "h.zip" whose child "s.log" failed, FileName becomes "h.zip (s.log)". Without an error
        /// the result is left as it was.
        /// </summary>
        private static void HandleAnyErrors(ImportResult importResult, IEnumerable<ImportResult> results)
        {
            ImportResult firstResultWithError = results.FirstOrDefault(x => x.HasError);

            if (null != firstResultWithError)
            {
                importResult.HasError = true;
                importResult.ErrorCategories = firstResultWithError.ErrorCategories;
                importResult.ErrorText = firstResultWithError.ErrorText;
                importResult.FileName = string.Format("{0} ({1})", importResult.FileName, firstResultWithError.FileName);
            }
        }

        /// <summary>
        /// Queued so the import returns without waiting; failures are only traced by
        /// DeleteDirectory.
        /// </summary>
        private void DeleteDirectoryAsync(string directory)
        {
            var threadPool = threadingServices.ThreadPool;

            threadPool.QueueUserWorkItem(_ =>
            {
                DeleteDirectory(directory);
            });
        }

        private void DeleteDirectory(string directory)
        {
            try
            {
                Directory.Delete(directory, true);
            }
            catch (Exception exception)
            {
                Tracing.Tracer.TraceException(exception);
            }
        }

        private static void HandleFileNotFound(ImportResult importResult)
        {
            Tracing.Tracer.TraceError("The product history file {0} was not found.", importResult.FileName);
            importResult.HasError = true;
            importResult.ErrorCategories = ErrorCategories.MissingFileError;
        }

        private static void HandleArchiveException(Common.ArchiveException exception, ImportResult importResult)
        {
            Tracing.Tracer.TraceException(exception, "Failed to extract archive {0}.", importResult.FileName);
            HandleException(exception, ErrorCategories.InputFileError, importResult);
        }

        private static void HandleException(Exception exception, ImportResult importResult)
        {
            Tracing.Tracer.TraceException(exception, "Failed to import product history from {0}.", importResult.FileName);
            HandleException(exception, ErrorCategories.General, importResult);
        }

        /// <summary>
        /// Sets the flag, category and message together, so every exception path leaves the result
        /// complete.
        /// </summary>
        private static void HandleException(Exception exception, ErrorCategories errorCategory, ImportResult importResult)
        {
            importResult.HasError = true;
            importResult.ErrorCategories = errorCategory;
            importResult.ErrorText = exception.GetAggregatedMessage();
        }
    }
}

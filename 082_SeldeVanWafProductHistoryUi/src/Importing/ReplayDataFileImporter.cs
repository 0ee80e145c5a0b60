/*
 * Imports one replay data archive by extracting it straight into a configured folder. Any %Name%
 * tokens in that folder path are replaced by the matching system special folder. After extraction
 * the archive's entry names are scanned for a folder name that looks like a chassis id, and a
 * match sets the result's product. Only archive exceptions become errors on the result. A failed
 * chassis lookup is just traced, and other exceptions leave ImportFrom.
 */
using SeldeVan.Baf.Utility;
using Tracing = SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Utility.Common;
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

#pragma warning disable 1591

namespace SeldeVan.Waf.ProductHistory.Ui.Importing
{
    using Domain;
    using Common = SeldeVan.Waf.Common;

    internal class ReplayDataFileImporter : IReplayDataFileImporter
    {
        /// <summary>
        /// Matches a directory entry such as "A_B_12/". Because \w also matches underscores,
        /// backtracking gives series "A_B" and number "12". Numbers longer than six digits do not
        /// match.
        /// </summary>
        private static readonly Regex ChassisIdFolderNameRegex = new Regex(@"^(?<series>\w+)_(?<number>\d{1,6})[\\/]$", RegexOptions.Compiled | RegexOptions.Singleline);

        /// <summary>
        /// Picks out %Name% tokens, where Name must be a member of Environment.SpecialFolder.
        /// </summary>
        private static readonly Regex SpecialFolderRegex = new Regex(@"%(?<specialfolder>\w+)%", RegexOptions.Compiled | RegexOptions.Singleline);
        
        /// <summary>
        /// Checks only that the file exists and has the replay extension, ignoring case; the
        /// archive's contents are not opened.
        /// </summary>
        public bool CanImport(string sourceFile)
        {
            Tracing.Tracer.TraceVerboseEntered(sourceFile);

            if (false == File.Exists(sourceFile))
            {
                Tracing.Tracer.TraceVerboseLeaving(false);
                return false;
            }

            string sourceFileExtension = Path.GetExtension(sourceFile);
            string expectedExtension = string.Format(".{0}", Properties.Settings.Default.ImportExportReplayDataFileExtension);
            if (0 != CaseInsensitiveComparer.DefaultInvariant.Compare(sourceFileExtension, expectedExtension))
            {
                Tracing.Tracer.TraceVerboseLeaving(false);
                return false;
            }
            
            Tracing.Tracer.TraceVerboseLeaving(true);
            return true;
        }

        public ImportResult ImportFrom(string sourceFile)
        {
            Tracing.Tracer.TraceVerboseEntered(sourceFile);

            ImportResult importResult = new ImportResult() { FileName = Path.GetFileName(sourceFile) };

            try
            {
                if (File.Exists(sourceFile))
                {
                    // Extraction goes to the resolved configured folder itself, not to a temporary
                    // folder, so nothing is cleaned up afterwards.
                    string extractFolder = ResolveAnySpecialFoldersIn(Properties.Settings.Default.GradeXReplayDataPath);
                    Common.Utility.ExtractArchive(sourceFile, extractFolder, false);

                    // Runs only after a successful extraction. Its own failures are caught inside
                    // it, so the import still counts as successful without a product.
                    AttemptToDetermineChassisId(sourceFile, importResult);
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

            Tracing.Tracer.TraceVerboseLeaving(importResult);

            return importResult;
        }

        /// <summary>
        /// After each replacement the search restarts on the changed string. For
        /// "%LocalApplicationData%\x" the token is replaced by GetFolderPath(LocalApplicationData),
        /// and the loop ends when no token is left. An unknown name makes Enum.Parse throw an
        /// ArgumentException, which leaves ImportFrom.
        /// </summary>
        private string ResolveAnySpecialFoldersIn(string path)
        {
            Match match = SpecialFolderRegex.Match(path);

            while (match.Success)
            {
                string specialFolderName = match.Groups["specialfolder"].Value;
                var specialFolder = (Environment.SpecialFolder)Enum.Parse(typeof(Environment.SpecialFolder), specialFolderName);

                path = path.Remove(match.Index, match.Length).Insert(match.Index, Environment.GetFolderPath(specialFolder));

                match = SpecialFolderRegex.Match(path);
            }

            return path;
        }

        private void AttemptToDetermineChassisId(string sourceFile, ImportResult importResult)
        {
            try
            {
                var entryNames = Common.Utility.GetArchiveEntryNames(sourceFile);
                // Regex.Match never returns null, so null here means no entry name matched. The
                // first matching entry in archive order decides the chassis id.
                var firstChassisIdMatch = entryNames.Select(x => ChassisIdFolderNameRegex.Match(x)).FirstOrDefault(x => x.Success);
                if (null != firstChassisIdMatch)
                {
                    importResult.Product = new ProductIdentification 
                    { 
                        ChassisId = new Waf.Services.Common.ChassisId 
                        { 
                            ChassisSeries = firstChassisIdMatch.Groups["series"].Value.Trim(), 
                            ChassisNumber = firstChassisIdMatch.Groups["number"].Value.Trim() 
                        } 
                    };
                }
            }
            catch (Exception exception)
            {
                Tracing.Tracer.TraceException(exception);
            }
        }

        private static void HandleFileNotFound(ImportResult importResult)
        {
            Tracing.Tracer.TraceError("The replay file {0} was not found.", importResult.FileName);
            importResult.HasError = true;
            importResult.ErrorCategories = ErrorCategories.MissingFileError;
        }

        private static void HandleArchiveException(Common.ArchiveException exception, ImportResult importResult)
        {
            Tracing.Tracer.TraceException(exception, "Failed to extract replay data file {0}.", importResult.FileName);
            importResult.HasError = true;
            importResult.ErrorCategories = ErrorCategories.InputFileError;
            importResult.ErrorText = exception.GetAggregatedMessage();
        }
    }
}

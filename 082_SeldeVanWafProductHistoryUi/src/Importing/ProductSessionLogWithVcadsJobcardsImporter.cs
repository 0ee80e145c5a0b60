/*
 * Imports a product session log archive by extracting it into a new temporary folder with the
 * configured password. Extracted files whose names start with the session log prefix go to the
 * product session log importer. All other extracted files go to the VCADS jobcard importer, but
 * only if the session log import succeeded. Both importers write into one shared ImportResult that
 * carries the archive's file name. Afterwards the temporary folder is deleted on a thread-pool
 * thread, and extraction or other failures are turned into error categories instead of exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using SeldeVan.Waf.Common;
using SeldeVan.Waf.ProductHistory.Ui.Common.Util;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Waf.ProductHistory.Ui.Properties;
using SeldeVan.Waf.Utility.Common;
using SeldeVan.Waf.Utility.Threading;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.ProductHistory.Ui.Importing
{
  internal class ProductSessionLogWithVcadsJobcardsImporter : IProductSessionLogWithVcadsJobcardsImporter, IFileImporter
  {
    private readonly IProductSessionLogFilePassword password;
    private readonly IProductSessionLogImporter productSessionLogImporter;
    private readonly IThreadingServices threadingServices;
    private readonly IVcadsJobcardImporter vcadsJobcardImporter;

    public ProductSessionLogWithVcadsJobcardsImporter(IProductSessionLogImporter productSessionLogImporter, IVcadsJobcardImporter vcadsJobcardImporter, IProductSessionLogFilePassword password, IThreadingServices threadingServices)
    {
      this.productSessionLogImporter = productSessionLogImporter;
      this.vcadsJobcardImporter = vcadsJobcardImporter;
      this.password = password;
      this.threadingServices = threadingServices;
    }

    public bool CanImport(string sourceFile)
    {
      Tracer.TraceVerboseEntered(sourceFile);

      if (!File.Exists(sourceFile))
      {
        Tracer.TraceVerboseLeaving(false);
        return false;
      }

      var extension = Path.GetExtension(sourceFile);
      var expectedFileExtension = $".{Settings.Default.ImportExportProductSessionLogFileExtension}";
      // The extension comparison ignores case. With a configured extension of abc, both file.abc
      // and FILE.ABC are accepted, while a file without an extension yields an empty string and is
      // rejected.
      if (StringComparer.InvariantCultureIgnoreCase.Compare(extension, expectedFileExtension) != 0)
      {
        Tracer.TraceVerboseLeaving(false);
        return false;
      }

      Tracer.TraceVerboseLeaving(true);
      return true;
    }

    public ImportResult ImportFrom(string sourceFile)
    {
      Tracer.TraceVerboseEntered(sourceFile);

      var importResult = new ImportResult { FileName = Path.GetFileName(sourceFile) };
      try
      {
        // ImportFrom does not depend on CanImport having been called first, so it checks for the
        // file again.
        if (File.Exists(sourceFile))
        {
          this.ImportFromFileKnownToExist(sourceFile, importResult);
        }
        else
        {
          HandleFileNotFound(importResult);
        }
      }
      catch (ArchiveException exception)
      {
        // An ArchiveException is reported as InputFileError rather than General, and its catch has
        // to precede the general Exception catch.
        HandleArchiveException(exception, importResult);
      }
      catch (Exception exception)
      {
        HandleException(exception, importResult);
      }

      Tracer.TraceVerboseLeaving(importResult);
      return importResult;
    }

    private void ImportFromFileKnownToExist(string sourceFile, ImportResult importResult)
    {
      // The folder starts empty so the finally block can tell whether a folder was created; if
      // CreateTempFolder throws, nothing is queued for deletion.
      string temporaryDirectory = string.Empty;

      try
      {
        temporaryDirectory = SeldeVan.Waf.Common.Utility.CreateTempFolder();
        // The password is passed to the extractor as its ToString text.
        var extractedFiles = SeldeVan.Waf.Common.Utility.ExtractArchive(sourceFile, temporaryDirectory, this.password.ToString());

        this.ImportAll(extractedFiles, importResult);
      }
      finally
      {
        if (!string.IsNullOrEmpty(temporaryDirectory))
        {
          // Deletion is queued rather than waited for, so this method returns without waiting and
          // the folder may still exist for a short while afterwards.
          DeleteDirectoryAsync(temporaryDirectory);
        }
      }
    }

    private void ImportAll(IEnumerable<string> sourceFiles, ImportResult importResult)
    {
      // The files are enumerated once per importer, so a sequence that is not already an array is
      // copied into one first.
      var allFiles = sourceFiles as string[] ?? sourceFiles.ToArray();
      this.ImportProductSessionLogFiles(importResult, allFiles);
      // Jobcards are imported only after the session logs succeeded. An archive with no session
      // log file has already been given MissingFileError at this point, so its jobcards are
      // skipped.
      if (!importResult.HasError)
      {
        this.ImportVcadsJobcardFiles(importResult, allFiles);
      }
    }

    private void ImportProductSessionLogFiles(ImportResult importResult, IEnumerable<string> allFiles)
    {
      List<string> productSessionLogs = allFiles.Where(IsProductSessionLogFile).ToList();

      this.productSessionLogImporter.ImportProductSessionLogsFrom(productSessionLogs, importResult);
    }

    private void ImportVcadsJobcardFiles(ImportResult importResult, IEnumerable<string> allFiles)
    {
      List<string> jobcards = allFiles.Where(file => !IsProductSessionLogFile(file)).ToList();

      this.vcadsJobcardImporter.ImportVcadsJobcardsFrom(jobcards, importResult);
    }

    private static bool IsProductSessionLogFile(string file)
    {
      // Only the part after the last backslash is compared, case-insensitively through ToUpper.
      // With a prefix of abc, C:\tmp\ABC_1.xml matches but C:\abc\x.xml does not. A path with no
      // backslash gives -1 + 1 = 0, so the whole string is compared.
      return file.Substring(file.LastIndexOf("\\", StringComparison.Ordinal) + 1).ToUpper().StartsWith(Settings.Default.PSLFilePrefix.ToUpper());
    }

    private void DeleteDirectoryAsync(string directory)
    {
      this.threadingServices.ThreadPool.QueueUserWorkItem(_ => { DeleteDirectory(directory); });
    }

    private void DeleteDirectory(string directory)
    {
      try
      {
        // The delete is recursive. Failures are only traced, so they cannot escape on the pool
        // thread and cannot change the import result.
        Directory.Delete(directory, true);
      }
      catch (Exception exception)
      {
        Tracer.TraceException(exception);
      }
    }

    private static void HandleFileNotFound(ImportResult importResult)
    {
      Tracer.TraceError("The product session log file {0} was not found.", importResult.FileName);
      importResult.HasError = true;
      importResult.ErrorCategories = ErrorCategories.MissingFileError;
    }

    private static void HandleArchiveException(ArchiveException exception, ImportResult importResult)
    {
      Tracer.TraceException(exception, "Failed to extract psl file {0}.", importResult.FileName);
      HandleException(exception, ErrorCategories.InputFileError, importResult);
    }

    private static void HandleException(Exception exception, ImportResult importResult)
    {
      Tracer.TraceException(exception, "Failed to import product session log with VCADS jobcards from {0}.", importResult.FileName);
      HandleException(exception, ErrorCategories.General, importResult);
    }

    private static void HandleException(Exception exception, ErrorCategories errorCategory, ImportResult importResult)
    {
      importResult.HasError = true;
      importResult.ErrorCategories = errorCategory;
      importResult.ErrorText = exception.GetAggregatedMessage();
    }
  }
}

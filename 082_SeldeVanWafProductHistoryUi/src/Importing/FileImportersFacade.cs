/*
 * Imports a batch of files one at a time and returns one ImportResult per input path, in input
 * order. For each path it writes entry and exit business-task log messages and checks that the
 * file exists and can be read. It then hands the file to the first injected IFileImporter whose
 * CanImport accepts it. Failures become error results instead of exceptions: a missing file gives
 * MissingFileError, a file no importer accepts gives InputFileError, and any exception gives
 * General with the aggregated exception message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using SeldeVan.Waf.ProductHistory.Ui.Common.Util;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Waf.ProductHistory.Ui.Properties;
using SeldeVan.Waf.Utility.Common;
using SeldeVan.Baf.Utility.Tracing;
using static SeldeVan.Waf.ProductHistory.Ui.Common.Util.LoggingRule;

namespace SeldeVan.Waf.ProductHistory.Ui.Importing
{
  internal class FileImportersFacade : IFileImportersFacade
  {
    private const LoggingRule LoggingRule = _0076;
    /// <summary>
    /// Order matters here, because FirstOrDefault picks the earliest importer that accepts a path;
    /// when two importers accept the same file, only the first one is used.
    /// </summary>
    private readonly IFileImporter[] importers;
    private readonly IBusinessTaskLogger businessTaskLogger;

    public FileImportersFacade(IFileImporter[] importers, IBusinessTaskLogger businessTaskLogger)
    {
      this.importers = importers;
      this.businessTaskLogger = businessTaskLogger;
    }

    public IList<ImportResult> Import(IEnumerable<string> sourceFiles)
    {
      Tracer.TraceVerboseEntered(sourceFiles);

      // Select is lazy, so ToList forces every file to be imported here, before the verbose
      // leaving trace is written.
      List<ImportResult> result = sourceFiles.Select(ImportSingleFile).ToList();

      Tracer.TraceVerboseLeaving(result);
      return result;
    }

    private ImportResult ImportSingleFile(string sourceFile)
    {
      Tracer.TraceVerboseEntered(sourceFile);

      businessTaskLogger.LogEntryMessageFor(_0076, sourceFile);

      ImportResult importResult;
      try
      {
        // Exceptions from the readability probe or from an importer land in the catch below, so
        // one bad file does not stop the rest of the batch.
        importResult = File.Exists(sourceFile) ? ImportFromFileThatIsKnownToExist(sourceFile) : CreateFileNotFoundResult(sourceFile);
      }
      catch (Exception exception)
      {
        Tracer.TraceException(exception, "Failed to import from {0}.", sourceFile);
        importResult = CreateImportFailedResult(sourceFile, exception);
      }

      // ReSharper disable once ConditionIsAlwaysTrueOrFalse
      if (importResult == null)
      {
        // A null result here means the file existed but no importer accepted it, which is reported
        // as an unknown input format.
        importResult = CreateUnknownFileFormatResult(sourceFile);
      }

      var status = importResult.HasError ? "NOK" : "OK";
      businessTaskLogger.LogExitMessageFor(_0076, status, importResult.Product, string.Join(", ", importResult.WorkOrderNumbers.OrderBy(workOrderNumber => workOrderNumber)));

      Tracer.TraceVerboseLeaving(importResult);
      return importResult;
    }

    private ImportResult ImportFromFileThatIsKnownToExist(string sourceFile)
    {
      // Opening the file and reading one byte makes a locked or unreadable file throw here, before
      // any importer is asked about it.
      this.VerifyThatTheFileCanBeRead(sourceFile);

      IFileImporter importer = importers.FirstOrDefault(x => x.CanImport(sourceFile));
      if (importer == null)
      {
        return null;
      }

      ImportResult importResult = importer.ImportFrom(sourceFile);
      return importResult;
    }

    private void VerifyThatTheFileCanBeRead(string sourceFile)
    {
      using (var fileStream = File.OpenRead(sourceFile))
      {
        fileStream.ReadByte();
      }
    }

    private ImportResult CreateFileNotFoundResult(string sourceFile)
    {
      return new ImportResult
      {
        HasError = true,
        ErrorCategories = ErrorCategories.MissingFileError,
        FileName = Path.GetFileName(sourceFile)
      };
    }

    private static ImportResult CreateUnknownFileFormatResult(string sourceFile)
    {
      return new ImportResult
      {
        HasError = true,
        ErrorCategories = ErrorCategories.InputFileError,
        FileName = Path.GetFileName(sourceFile)
      };
    }

    private static ImportResult CreateImportFailedResult(string sourceFile, Exception exception)
    {
      return new ImportResult
      {
        HasError = true,
        ErrorCategories = ErrorCategories.General,
        FileName = Path.GetFileName(sourceFile),
        ErrorText = exception.GetAggregatedMessage()
      };
    }
  }
}

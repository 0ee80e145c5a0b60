/*
 * Sends product session log files to the product history writer service in a single ImportSession
 * request. The outcome is recorded on an ImportResult supplied by the caller, which is changed in
 * place rather than returned. On success it copies work order numbers and the first available
 * product identity into that result. A service failure, an empty file list, a communication error
 * or any other exception sets HasError with a matching error category, and no exception leaves
 * ImportProductSessionLogsFrom.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Waf.ProductHistory.Ui.Proxies;
using SeldeVan.Waf.ProductHistory.Ui.Properties;
using SeldeVan.Waf.Services.Common;
using SeldeVan.Waf.Utility.Common;
using SeldeVan.Baf.Utility.Tracing;
using ImportResult = SeldeVan.Waf.ProductHistory.Ui.Domain.ImportResult;

namespace SeldeVan.Waf.ProductHistory.Ui.Importing
{
  internal class ProductSessionLogImporter : IProductSessionLogImporter
  {
    private readonly IServiceFactory serviceFactory;

    public ProductSessionLogImporter(IServiceFactory serviceFactory)
    {
      this.serviceFactory = serviceFactory;
    }

    public void ImportProductSessionLogsFrom(IEnumerable<string> sourceFiles, ImportResult importResult)
    {
      Tracer.TraceVerboseEntered(sourceFiles, importResult);
      try
      {
        // The sequence is turned into a list once, so it can be tested for emptiness and then sent
        // without being enumerated twice.
        List<string> sessionLogFiles = sourceFiles.ToList();
        if (sessionLogFiles.Any())
        {
          Response response = ImportProductSessionLogsFrom(sessionLogFiles);
          if (response.IsSuccess)
          {
            HandleSuccess(importResult, response);
          }
          else
          {
            HandleNonSuccess(importResult, response);
          }
        }
        else
        {
          // An empty list is reported as a missing file, since there is no session log to send.
          HandleNoWorkSessionLogFilesFound(importResult);
        }
      }
      catch (CommunicationException communicationException)
      {
        // CommunicationException is caught before the general Exception handler; in the other
        // order the general handler would take it and report General instead of
        // CommunicationError.
        HandleCommunicationException(communicationException, importResult);
      }
      catch (Exception exception)
      {
        HandleException(exception, importResult);
      }

      Tracer.TraceVerboseLeaving();
    }

    private Response ImportProductSessionLogsFrom(List<string> sessionLogFiles)
    {
      var request = new ImportSessionRequest { ImportFiles = sessionLogFiles };
      // A writer service proxy is obtained from the factory on each call rather than kept in a
      // field.
      var productHistoryWriterService = serviceFactory.GetProductHistoryWriterService();
      Response response = productHistoryWriterService.Proxy.ImportSession(request);
      return response;
    }

    private static void HandleSuccess(ImportResult importResult, Response response)
    {
      // A success response of another type, or one with no results, leaves the ImportResult
      // untouched, so it stays without error and without work orders.
      var importSessionResponse = response as ImportSessionResponse;
      if (importSessionResponse == null)
      {
        return;
      }

      if (importSessionResponse.Results == null || importSessionResponse.Results.Count == 0)
      {
        return;
      }

      // Results with no session are skipped, and every other session adds its work order number,
      // so several results can add several numbers.
      importResult.WorkOrderNumbers.AddRange(importSessionResponse.Results.Select(result => result.Session).Where(session => session != null).Select(session => session.WorkOrderNo));

      // Only the first result that carries a product sets the identity; for example, with results
      // whose products are null, P1 and P2, the chassis id and VIN come from P1.
      Product product = importSessionResponse.Results.Where(result => result != null && result.Product != null).Select(result => result.Product).FirstOrDefault();
      if (product != null && product.ProductId != null)
      {
        ProductId productId = product.ProductId;
        importResult.Product = new ProductIdentification
        {
          ChassisId = productId.ChassisId,
          Vin = productId.Vin
        };
      }
    }

    private void HandleNonSuccess(ImportResult importResult, Response response)
    {
      Tracer.TraceError(importResult.ErrorText);
      importResult.HasError = true;
      importResult.ErrorCategories = ErrorCategories.ServiceError;
      importResult.ErrorText = GetErrorDescriptionFrom(response);
    }

    private string GetErrorDescriptionFrom(Response response)
    {
      try
      {
        // Only the first result's error is used. A response of another type, null or empty
        // Results, or a null Error all end in the catch and yield an empty text.
        return ((ImportSessionResponse)response).Results[0].Error.Description;
      }
      catch
      {
        return string.Empty;
      }
    }

    private static void HandleNoWorkSessionLogFilesFound(ImportResult importResult)
    {
      Tracer.TraceError("The work session file {0} was not found.", importResult.FileName);
      importResult.HasError = true;
      importResult.ErrorCategories = ErrorCategories.MissingFileError;
    }

    private static void HandleCommunicationException(CommunicationException exception, ImportResult importResult)
    {
      Tracer.TraceException(exception, "A communication error occurred when trying to import product session log files.");
      HandleException(exception, ErrorCategories.CommunicationError, importResult);
    }

    private static void HandleException(Exception exception, ImportResult importResult)
    {
      Tracer.TraceException(exception, "Failed to import product session log files.");
      HandleException(exception, ErrorCategories.General, importResult);
    }

    /// <summary>
    /// Both exception handlers use this method and differ only in their trace text and error
    /// category.
    /// </summary>
    private static void HandleException(Exception exception, ErrorCategories errorCategory, ImportResult importResult)
    {
      importResult.HasError = true;
      importResult.ErrorCategories = errorCategory;
      importResult.ErrorText = exception.GetAggregatedMessage();
    }
  }
}

/*
 * Sends each given jobcard file path to the jobcard service through a proxy from the service
 * factory, one request per file. Errors that the service reports in its responses are joined into
 * one error text on the caller's ImportResult. Thrown exceptions are mapped to a communication or
 * general category instead. The caller's result object is only changed when something fails.
 */
using SeldeVan.Baf.Utility;
using Tracing = SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Waf.ProductHistory.Ui.Proxies;
using SeldeVan.Waf.Utility.Common;
using Torronix.VCADSPro.VCUIService.Contract;
using Torronix.VCADSPro.VCUIService.Contract.DataContract;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

#pragma warning disable 1591

namespace SeldeVan.Waf.ProductHistory.Ui.Importing
{
    internal class VcadsJobcardImporter : IVcadsJobcardImporter
    {
        private readonly IServiceFactory serviceFactory;

        public VcadsJobcardImporter(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory;
        }

        public void ImportVcadsJobcardsFrom(IEnumerable<string> sourceFiles, ImportResult importResult)
        {
            Tracing.Tracer.TraceVerboseEntered(sourceFiles, importResult);

            // This check sits outside the try, so a null result throws to the caller. A null file
            // list fails later, inside the try, and becomes a General error.
            if (null == importResult) { throw new ArgumentNullException("importResult"); }

            try
            {
                var allResponses = ImportVcadsJobcardsFrom(sourceFiles);
                // The service calls happen here, when ToArray enumerates the lazy sequence, so
                // their exceptions are caught below. An exception stops the files not yet sent.
                var errors = GetAnyErrorsFrom(allResponses).ToArray();

                if (errors.Any())
                {
                    HandleErrors(errors, importResult);
                }
            }
            catch (CommunicationException exception)
            {
                HandleCommunicationException(exception, importResult);
            }
            catch (Exception exception)
            {
                HandleException(exception, importResult);
            }

            Tracing.Tracer.TraceVerboseLeaving();
        }

        private IEnumerable<ImportJobcardResponse> ImportVcadsJobcardsFrom(IEnumerable<string> sourceFiles)
        {
            return sourceFiles.Select(ImportVcadsJobcardFrom);
        }
        
        private ImportJobcardResponse ImportVcadsJobcardFrom(string sourceFile)
        {
            var importRequest = new ImportJobcardRequest
            {
                JobcardXmlFilePath = sourceFile,
            };

            // A proxy is taken from the factory for each file, not once for the whole batch.
            IVcadsJobcardService service = serviceFactory.GetVcadsJobcardService().Proxy;
            ImportJobcardResponse response = service.ImportJobcard(importRequest);

            // Service errors are traced as they arrive but are still returned, so GetAnyErrorsFrom
            // can collect them.
            if (null != response.Error)
            {
                Tracing.Tracer.TraceError(response.Error.Description);
            }

            return response;
        }

        private static IEnumerable<Error> GetAnyErrorsFrom(IEnumerable<ImportJobcardResponse> responses)
        {
            return responses.Select(x => x.Error).Where(x => null != x);
        }

        private static void HandleErrors(IEnumerable<Error> errors, ImportResult importResult)
        {
            importResult.HasError = true;
            importResult.ErrorCategories = ErrorCategories.VcadsError;
            // The descriptions of all failed files are joined with single spaces into one text.
            importResult.ErrorText = string.Join(" ", errors.Select(x => x.Description));
        }

        private static void HandleCommunicationException(CommunicationException exception, ImportResult importResult)
        {
            // HandleException sets General first, so the category has to be overwritten after it.
            // Reversing the two lines would leave General.
            HandleException(exception, importResult);
            importResult.ErrorCategories = ErrorCategories.CommunicationError;
        }

        private static void HandleException(Exception exception, ImportResult importResult)
        {
            Tracing.Tracer.TraceException(exception, "Failed to import VCADS jobcard files.");
            importResult.HasError = true;
            importResult.ErrorCategories = ErrorCategories.General;
            importResult.ErrorText = exception.GetAggregatedMessage();
        }
    }
}

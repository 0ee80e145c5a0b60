using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductHistory.Ui.Common.Exceptions;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using UiEvents = SeldeVan.Waf.ProductHistory.Ui.Domain.Events;
using SeldeVan.Waf.ProductHistory.Ui.Proxies;
using ServiceCommon = SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.ProductHistory.Ui.Repositories
{
    /// <summary>
    /// Repository to access the Product History Service.
    /// </summary>
    internal class ProductSessionRepository : IProductSessionRepository, IDisposable
    {
        // Fields
        private readonly IServiceFactory serviceFactory;
        // Events
        /// <summary>
        /// Event handler for retrieving recent session has been completed
        /// </summary>
        public event EventHandler<UiEvents.GetRecentSessionsAsyncFinishedEventArgs> GetRecentSessionsAsyncFinished;
        /// <summary>
        /// This event used to notify view with current DownloadSessionProgress status 
        /// </summary>
        public event EventHandler<UiEvents.DownloadSessionProgressUpdateEventArgs> DownloadSessionProgressUpdate;
        /// <summary>
        /// Download session progress stopped event
        /// </summary>
        public event EventHandler<UiEvents.StopDownloadSessionProgressUpdateEventArgs> StopDownloadSessionProgressUpdate;
        /// <summary>
        /// Search session data as per user requirement
        /// </summary>
        public event EventHandler<UiEvents.SearchSessionsAsyncFinishedEventArgs> SearchSessionsAsyncFinished;
        /// <summary>
        /// Stop search session event
        /// </summary>
        public event EventHandler StopSearchSessionsAsyncFinished;

        // Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ProductSessionRepository"/> class.
        /// </summary>
        /// <param name="serviceFactory">Service factory.</param>
        public ProductSessionRepository(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory;
        }
        /// <summary>
        /// Asynchronous retrieval of recent sessions.
        /// </summary>
        public void GetRecentSessionsAsync(ProductIdentification productIdentification, int sessionCount)
        {
            Tracer.TraceVerboseEntered();
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Asynchronous download of sessions.
        /// </summary>
        /// <param name="productSessions">List of product session to be downloaded</param>
        public void DownloadSessionsAsync(IList<ProductSession> productSessions)
        {
            Tracer.TraceVerboseEntered();
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Stops the asynchronous download of sessions.
        /// </summary>
        /// <param name="productSessions">List of product session to be downloaded</param>
        public void StopDownloadSessionsAsync(IList<ProductSession> productSessions)
        {
            Tracer.TraceVerboseEntered();
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Asynchronous search of session data.
        /// </summary>
        public void SearchSessionsAsync(ProductIdentification productIdentification, DateTime fromDate, DateTime toDate)
        {
            Tracer.TraceVerboseEntered();
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Stops the asynchronous search of session data.
        /// </summary>
        public void StopSearchSessionsAsync()
        {
            Tracer.TraceVerboseEntered();
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Gets the most resent sessions.
        /// </summary>
        /// <param name="productIdentification">Product identification.</param>
        /// <param name="sessionCount">Number of sessions.</param>
        public IList<ProductSession> GetRecentSessions(ProductIdentification productIdentification, int sessionCount)
        {
            Tracer.TraceVerboseEntered(productIdentification, sessionCount);

            IList<ProductSession> ret = GetRecentSessions(productIdentification, 1, sessionCount);

            Tracer.TraceVerboseLeaving(ret);
            return ret;
        }
        /// <summary>
        /// Gets the most resent sessions.
        /// </summary>
        /// <param name="productIdentification">Product identification.</param>
        /// <param name="pageNumber">The page number to get.</param>
        /// <param name="pageSize">The number of sessions per page.</param>
        public IList<ProductSession> GetRecentSessions(ProductIdentification productIdentification, int pageNumber, int pageSize)
        {
            Tracer.TraceVerboseEntered(productIdentification, pageNumber, pageSize);

            var externalService = serviceFactory.GetProductHistoryReaderService();

            Product product = null;
            if (productIdentification != null)
            {
                product = new Product { ProductId = new ServiceCommon.ProductId { ChassisId = productIdentification.ChassisId, Vin = productIdentification.Vin } };
            }

            IList<ProductSession> ret;
            try
            {
                var request = new GetProductSessionsRequest { Product = product, PageIndex = pageNumber, PageSize = pageSize };
                var proxy = externalService.Proxy;
                var response = proxy.GetProductSessions(request);
                if (!response.IsSuccess || response.Error != null)
                {
                    if (response.Error != null && response.Error.ErrorCode == 1000)
                    {
                        ret = new List<ProductSession>();
                        Tracer.TraceWarning(response.Error.Description);
                    }
                    else
                    {
                        var message = (response.Error == null) ? "Unspecified error getting product sessions." : response.Error.Description;
                        throw new ApplicationException(message);
                    }
                }
                else
                {
                    ret = response.ProductSessions;
                }


            }
            finally
            {
                CloseService(externalService);
            }

            Tracer.TraceVerboseLeaving(ret);
            return ret;
        }
        /// <summary>
        /// Search sessions.
        /// </summary>
        /// <param name="productIdentification">Product identification.</param>
        /// <param name="fromDate">From this date session will be search</param>
        /// <param name="toDate">Till this date session will be search.</param>
        public IList<ProductSession> SearchSessions(ProductIdentification productIdentification, DateTime fromDate, DateTime toDate)
        {
            Tracer.TraceVerboseEntered();

            var externalService = serviceFactory.GetProductHistoryReaderService();

            Product product = null;
            if (productIdentification != null)
            {
                product = new Product { ProductId = new ServiceCommon.ProductId { ChassisId = productIdentification.ChassisId, Vin = productIdentification.Vin } };
            }

            IList<ProductSession> ret;
            try
            {
                var request = new SearchSessionsRequest { Product = product, StartDate = fromDate, EndDate = toDate };
                var proxy = externalService.Proxy;
                var response = proxy.SearchSessions(request);
                if (!response.IsSuccess || response.Error != null)
                {
                    if (response.Error != null && response.Error.ErrorCode == 1000)
                    {
                        ret = new List<ProductSession>();
                        Tracer.TraceWarning(response.Error.Description);
                    }
                    else
                    {
                        var message = (response.Error == null) ? "Unspecified error searching product sessions." : response.Error.Description;
                        throw new ApplicationException(message);
                    }
                }
                else
                {
                    ret = response.ProductSessions;
                }


            }
            finally
            {
                CloseService(externalService);
            }

            Tracer.TraceVerboseLeaving();
            return ret;
        }

        /// <summary>
        /// Gets the current session.
        /// </summary>
        public ProductSession GetCurrentSession()
        {
            Tracer.TraceVerboseEntered();

            var externalService = serviceFactory.GetProductHistoryReaderService();

            ProductSession ret;
            try
            {
                var proxy = externalService.Proxy;
                var request = new GetCurrentSessionRequest();
                var response = proxy.GetCurrentSession(request);
                CheckResponse(response, "Unspecified error getting current product session.", "GetCurrentSessionResponse");
                ret = response.Session;

            }
            finally
            {
                CloseService(externalService);
            }

            Tracer.TraceVerboseLeaving();
            return ret;
        }

        /// <summary>
        /// Gets the session.
        /// </summary>
        /// <param name="sessionId">The session to get.</param>
        public ProductSession GetSession(Guid sessionId)
        {
            var externalService = serviceFactory.GetProductHistoryReaderService();

            ProductSession ret;
            try
            {
                var proxy = externalService.Proxy;
                var request = new GetSessionRequest { SessionId = sessionId };
                var response = proxy.GetSession(request);
                CheckResponse(response, "Unspecified error getting product session.", "GetSessionResponse");
                ret = response.Session;
            }
            finally
            {
                CloseService(externalService);
            }

            Tracer.TraceVerboseLeaving();
            return ret;
        }

        /// <summary>
        /// Gets task list for a specified product and session
        /// </summary>
        /// <param name="request">Includes which session to get task(s) for and also including which product to search for latest data.</param>
        /// <returns>Returns task list that match the search criterion</returns>
        [NotNull]
        public IList<TaskData> GetTaskList(GetTaskListRequest request)
        {
            Tracer.TraceVerboseEntered();

            var externalService = serviceFactory.GetProductHistoryReaderService();

            IList<TaskData> ret;
            try
            {
                var proxy = externalService.Proxy;
                var response = proxy.GetTaskList(request);
                CheckResponse(response, "Unspecified error getting task list.", "GetTaskListResponse");
                ret = response.TaskDataList;
            }
            finally
            {
                CloseService(externalService);
            }

            Tracer.TraceVerboseLeaving();
            return ret;
        }

        /// <summary>
        /// Gets latest ECU read out TaskData for specified request
        /// </summary>
        /// <param name="request">Which ECU to search for including which product to search for latest data.</param>
        /// <returns>Returns latest ECU readout task that matches the search criterion</returns>
        [NotNull]
        public TaskData GetLatestEcuReadOutTask(GetLatestEcuReadOutTaskRequest request)
        {
            Tracer.TraceVerboseEntered();

            var externalService = serviceFactory.GetProductHistoryReaderService();

            TaskData ret;
            try
            {
                var proxy = externalService.Proxy;
                var response = proxy.GetLatestEcuReadOutTask(request);
                CheckResponse(response, "Unspecified error getting latest ecu read out task.", "GetLatestEcuReadOutTaskResponse");
                ret = response.TaskData;
            }
            finally
            {
                CloseService(externalService);
            }

            Tracer.TraceVerboseLeaving();
            return ret;
        }

        /// <summary>
        /// Releases resources held by the repository.
        /// </summary>
        public void Dispose()
        {
        }
        #region Private Methods

        private void CloseService(IService<IProductHistoryReaderService> productHistoryReaderService)
        {
            try
            {
                productHistoryReaderService.Close();
            }

            catch (Exception ex)
            {
                Tracer.TraceWarning("Could not close service: ");
                Tracer.TraceException(ex);
            }
        }

        private void CheckResponse(Response response, string unspecifiedErrorText, string responseName)
        {
            if (response.IsSuccess && response.Error == null)
            {
                return;
            }
            var message = (response.Error == null) ? unspecifiedErrorText : string.Format("{0} returned an error: {1} - {2}", responseName, response.Error.ErrorCode, response.Error.Description);
            throw new LoadProductSessionException(message);
        }
        #endregion
    }
}

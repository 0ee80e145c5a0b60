/*
 * Declares a disposable source of product sessions with two styles of access. The void methods
 * ending in Async give no return value, so callers pick up results through the events named after
 * them; each Stop method likewise has a matching Stop event. The other methods block and return
 * sessions, tasks or a single session directly.
 */
using System;
using System.Collections.Generic;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Waf.ProductHistory.Services;

namespace SeldeVan.Waf.ProductHistory.Ui.Repositories
{
    internal interface IProductSessionRepository : IDisposable
    {
        /// <summary>
        /// Subscribe to these events before calling the matching Async method, because the void
        /// signatures leave no other channel for results.
        /// </summary>
        event EventHandler<Domain.Events.GetRecentSessionsAsyncFinishedEventArgs> GetRecentSessionsAsyncFinished;
        event EventHandler<Domain.Events.DownloadSessionProgressUpdateEventArgs> DownloadSessionProgressUpdate;
        event EventHandler<Domain.Events.StopDownloadSessionProgressUpdateEventArgs> StopDownloadSessionProgressUpdate;
        event EventHandler<Domain.Events.SearchSessionsAsyncFinishedEventArgs> SearchSessionsAsyncFinished;
        event EventHandler StopSearchSessionsAsyncFinished;

        void GetRecentSessionsAsync(ProductIdentification productIdentification, int sessionCount);
        void DownloadSessionsAsync(IList<ProductSession> productSessions);
        /// <summary>
        /// Takes the same list type as DownloadSessionsAsync, so a caller can pass back the
        /// sessions it asked to download.
        /// </summary>
        void StopDownloadSessionsAsync(IList<ProductSession> productSessions);
        void SearchSessionsAsync(ProductIdentification productIdentification, DateTime fromDate, DateTime toDate);
        void StopSearchSessionsAsync();

        IList<ProductSession> GetRecentSessions(ProductIdentification productIdentification, int sessionCount);
        /// <summary>
        /// This overload pages by page number and page size instead of taking one session count.
        /// </summary>
        IList<ProductSession> GetRecentSessions(ProductIdentification productIdentification, int pageNumber, int pageSize);
        IList<ProductSession> SearchSessions(ProductIdentification productIdentification, DateTime fromDate, DateTime toDate);
        ProductSession GetCurrentSession();
        ProductSession GetSession(Guid sessionId);
        IList<TaskData> GetTaskList(GetTaskListRequest request);
        TaskData GetLatestEcuReadOutTask(GetLatestEcuReadOutTaskRequest request);
    }
}

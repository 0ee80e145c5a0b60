using System;
using System.Collections.Generic;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DownloadAgent
{
    /// <summary>
    /// Provides an abstraction for Download Service functionality.
    /// </summary>
    public interface IDownloadServiceManager : IDisposable
    {
        /// <summary>
        /// occures when download warning appears
        /// </summary>
        event EventHandler<DownloadWarningEventArgs> DownloadWarning;

        /// <summary>
        /// Provides a means of raising events for download group progress
        /// </summary>
        event EventHandler<DownloadProgressEventArgs> DownloadProgress;

        /// <summary>
        /// Event occurs when progress of the file download changes
        /// </summary>
        event EventHandler<FileDownloadProgressEventArgs> FileDownloadProgress;

        /// <summary>
        /// Initializes this instance with the specified user id.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="clientId">The client id.</param>
        /// <param name="appName">Name of the app.</param>
        /// <param name="appVersion">The app version.</param>
        void Initialize(string userId, int clientId, string appName, string appVersion);

        /// <summary>
        /// Gets the files provided in the list.
        /// </summary>
        /// <param name="files">The files.</param>
        /// <returns>File download group Id</returns>
        string GetFiles(IList<string> files);

        /// <summary>
        /// Subscribe to download notifications.
        /// </summary>
        /// <param name="groupDownloadId">The group download id.</param>
        /// <returns></returns>
        int SubscribeToDownload(string groupDownloadId);

        /// <summary>
        /// Blocks until download is finished
        /// </summary>
        /// <returns>download result</returns>
        DownloadResult Wait();
    }
}

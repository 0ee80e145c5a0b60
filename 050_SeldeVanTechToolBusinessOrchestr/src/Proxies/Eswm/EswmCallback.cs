/*
 * Adapts the ESWM service's file-transfer status callback to a delegate: each status report is
 * forwarded to onComplete together with the id given at construction, so one callback object
 * serves one transfer id. The constructor rejects an empty id or a null action, so both fields are
 * always set.
 */
using System;
using SeldeVan.Waf.EswManagement.Services;

namespace SeldeVan.TechTool.BusinessOrchestrator.Proxies.Eswm
{
    /// <summary>
    /// ESWM callback.
    /// </summary>
    public class EswmCallback : IESWManagementProductUpdateCallback
    {
        #region Fields

        private readonly string eswmId;
        private readonly Action<string, FileTransferStatusResponse> onComplete;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="eswmId">The id of the ESWM file.</param>
        /// <param name="onComplete">The method to be called when the callback is invoked.</param>
        public EswmCallback(string eswmId, Action<string, FileTransferStatusResponse> onComplete)
        {
            if (string.IsNullOrEmpty(eswmId))
            {
                throw new ArgumentNullException("eswmId");
            }

            if (onComplete == null)
            {
                throw new ArgumentNullException("onComplete");
            }

            this.eswmId = eswmId;
            this.onComplete = onComplete;
        }

        #endregion

        #region IESWManagementProductUpdateCallback interface implementation

        public void FileTransferStatus(FileTransferStatusResponse response)
        {
            // A null status response is dropped without notice, so onComplete never receives null.
            if (response == null)
            {
                return;
            }

            onComplete(eswmId, response);
        }

        #endregion
    }
}

using System;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.TechTool.BusinessOrchestrator.Proxies.ProductService
{
    /// <summary>
    /// Callback from the product service proxy
    /// </summary>
    public class ProductServiceCallback : IProductServiceClient
    {
        /// <summary>
        /// The reference ID or ESWM ID of the request
        /// </summary>
        private readonly string eswmId;

        /// <summary>
        /// The action to take on progress
        /// </summary>
        private readonly Action<int> onProgress;

        /// <summary>
        /// The action to take on completion
        /// </summary>
        private readonly Action<string, DataResponse> onComplete;

        /// <summary>
        /// Gets the reference ID or ESWM ID of the request
        /// </summary>
        public string EswmId
        {
            get
            {
                return eswmId;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductServiceCallback"/> class
        /// </summary>
        /// <param name="eswmId">The reference ID or ESWM ID of the request</param>
        /// <param name="onProgress">The action to take on progress</param>
        /// <param name="onComplete">The action to take on completion</param>
        public ProductServiceCallback(string eswmId, Action<int> onProgress, Action<string, DataResponse> onComplete)
        {
            if (string.IsNullOrEmpty(eswmId))
            {
                throw new ArgumentNullException("eswmId");
            }

            if (onProgress == null)
            {
                throw new ArgumentNullException("onProgress");
            }

            if (onComplete == null)
            {
                throw new ArgumentNullException("onComplete");
            }

            this.eswmId = eswmId;
            this.onProgress = onProgress;
            this.onComplete = onComplete;
        }

        /// <summary>
        /// Called when data request is complete
        /// </summary>
        /// <param name="dataResponse">Data response</param>
        public void DataRequestComplete(DataResponse dataResponse)
        {
            onComplete.Invoke(eswmId, dataResponse);
        }

        /// <summary>
        /// Called every time the service reports progress
        /// </summary>
        /// <param name="progress">Percent complete</param>
        public void DataRequestProgress(int progress)
        {
            onProgress.Invoke(progress);
        }
    }
}

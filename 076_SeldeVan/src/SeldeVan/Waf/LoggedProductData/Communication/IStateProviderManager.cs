using SeldeVan.Waf.LoggedProductData.Services;

namespace SeldeVan.Waf.LoggedProductData.Communication
{
    /// <summary>
    /// interface for the state provider
    /// </summary>
    public interface IStateProviderManager
    {
        /// <summary>
        /// publishes readout progress
        /// </summary>
        /// <param name="progress">current progress</param>
        void PublishReadoutProgressChanged(int progress);

        /// <summary>
        /// publishes reading state changed
        /// </summary>
        /// <param name="readoutStatus">Readout status</param>
        void PublishReadoutStatusChanged(ReadoutStatus readoutStatus);
    }
}

using SeldeVan.Waf.ApciDbUpdate.Core.DownloadAgent;

namespace SeldeVan.Waf.ApciDbUpdate.Core.CentralConfiguration
{
    /// <summary>
    /// codes for responses
    /// </summary>
    public enum PatchResponseReturnCode
    {
        /// <summary>
        /// The successful 
        /// </summary>
        Successful,

        /// <summary>
        /// The failed
        /// </summary>
        Failed,

        /// <summary>
        /// The database up to date
        /// </summary>
        DatabaseUpToDate,

        /// <summary>
        /// The partially successful
        /// </summary>
        PartiallySuccessful
    }

    /// <summary>
    /// provides an abstraction for the database update patch
    /// </summary>
    public interface IUpdatePatch
    {
        /// <summary>
        /// Gets the fido Id.
        /// </summary>
        /// <value>
        /// The fido id.
        /// </value>
        string FidoId { get; }

        /// <summary>
        /// Gets the key.
        /// </summary>
        /// <value>
        /// The key.
        /// </value>
        byte[] Key { get; }

        /// <summary>
        /// Gets or sets the download result.
        /// </summary>
        /// <value>
        /// The download result.
        /// </value>
        DownloadResult DownloadResult { get; set; }
    }
}

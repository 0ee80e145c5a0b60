namespace SeldeVan.Waf.ApciDbUpdate.Core.Common
{
    /// <summary>
    /// Indicator used in User messages. Not added to logfile.
    /// </summary>
    public enum CentralSystemFaults
    {
        /// <summary>
        /// The APCI unsupported database
        /// </summary>
        ApciUnsupportedDb = 600,

        /// <summary>
        /// The communication error
        /// </summary>
        CommunicationError = 601,

        /// <summary>
        /// Error in request, e.g. unsupported DB type ID
        /// </summary>
        DataError = 602,

        /// <summary>
        /// Fallback
        /// </summary>
        DefaultError = 603,

        /// <summary>
        /// Unsupported caller version, e.g. APCI using APCI+ patches
        /// </summary>
        UnsupportedCallerVersion = 604
    }
}

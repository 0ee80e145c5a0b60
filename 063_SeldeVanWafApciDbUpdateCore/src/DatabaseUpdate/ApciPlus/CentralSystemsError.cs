namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus
{
    /// <summary>
    /// The central systems error.
    /// </summary>
    public class CentralSystemsError
    {
        #region Public Properties
        /// <summary>
        /// Error code
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// Error message
        /// </summary>
        public string Message { get; set; }
        #endregion
    }
}

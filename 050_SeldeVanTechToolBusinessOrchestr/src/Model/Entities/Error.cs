namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Entities
{
    /// <summary>
    /// Class for errors
    /// </summary>
    public class Error
    {
        /// <summary>
        /// Creates a new instance of the <see cref="Error"/> class/>
        /// </summary>
        public Error() { }

        /// <summary>
        /// Creates a new instance of the <see cref="Error"/> class
        /// </summary>
        /// <param name="errorCode">Error code</param>
        /// <param name="description">Error description</param>
        /// <param name="source">The source of the error</param>
        /// <param name="innerError">Inner error </param>
        public Error(int errorCode, string description, string source, Error innerError)
        {
            Source = source;
            Description = description;
            ErrorCode = errorCode;
            InnerError = innerError;
        }
        /// <summary>
        /// Defines if the carried error is "information business"
        /// (for example <see cref="Waf.Model.Exceptions.Error.ErrorCode"/>.<see cref="Waf.Model.Exceptions.Error.Transfer_PreparationToServiceServer_Failed"/>).
        /// </summary>
        public bool Information { get;  set; }

        /// <summary>
        /// Error code
        /// </summary>
        public int ErrorCode { get;  set; }

        /// <summary>
        /// Error description
        /// </summary>
        public string Description { get;  set; }

        /// <summary>
        /// Source of the error
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        /// Inner error
        /// </summary>
        public Error InnerError { get;  set; }

        /// <summary>
        /// Defines if the carried error is fatal (for example there was failure in power supply) and
        /// further operation in TechTools is not possible.
        /// </summary>
        public bool Fatal { get; set; }
    }
}

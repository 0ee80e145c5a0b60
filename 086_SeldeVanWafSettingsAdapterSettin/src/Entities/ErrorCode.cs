using SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations;

namespace SeldeVan.Waf.Settings.AdapterSettings.Entities
{    
    /// <summary>
    /// Contains an ErrorCode.
    /// </summary>
    internal class ErrorCode : IErrorCode
    {        
        /// <summary>
        /// Gets the error code.
        /// </summary>
        /// <returns>The error code.</returns>
        public string Id { get; protected set; }

        /// <summary>
        /// Gets the error code status.
        /// </summary>
        /// <returns>The error code status.</returns>
        public ErrorCodeStatus Status { get; protected set; }

        /// <summary>
        /// Gets the error code description.
        /// </summary>
        /// <returns>The error code description.</returns>
        public string Description { get; protected set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorCode" /> class
        /// using the given values.
        /// </summary>
        /// <param name="id">The error code.</param>
        /// <param name="status">The error code status.</param>
        /// <param name="description">The error code description.</param>
        public ErrorCode(string id, ErrorCodeStatus status, string description)
            : base()
        {
            this.Id = id;
            this.Status = status;
            this.Description = description;
        }
    }
}

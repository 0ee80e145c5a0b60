using System;

namespace SeldeVan.Waf.Settings.AdapterSettings.Entities
{
    /// <summary>
    /// Container for the result of a validation process.
    /// </summary>
    public class ValidationError
    {
        /// <summary>
        /// Gets or sets the rank.
        /// </summary>
        /// <returns>The rank.</returns>
        public uint Rank { get; set; }

        /// <summary>
        /// Gets or sets the resource key.
        /// </summary>
        /// <returns>The resource key.</returns>
        public string Key { get; set; }

        /// <summary>
        /// Gets or sets the header.
        /// </summary>
        /// <returns>The header.</returns>
        public string Header { get; set; }
        
        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <returns>The message.</returns>
        public string Message { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationError"/> class.
        /// </summary>
        /// <param name="rank">The rank.</param>
        /// <param name="key">The key.</param>
        /// <param name="header">The header.</param>
        /// <param name="message">The message.</param>
        public ValidationError(uint rank, string key, string header, string message)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentException("key");
            }

            if (string.IsNullOrEmpty(message))
            {
                throw new ArgumentException("message");
            }

            this.Rank = rank;
            this.Key = key;
            this.Header = header;
            this.Message = message;
        }
    }
}

namespace SeldeVan.Waf.ApciDbUpdate.Core.ProductService {
    using System;
    
    /// <summary>
    /// An exception thrown when something has gone wrong with the number of locks.
    /// </summary>
    class InvalidNumberOfLocksException : Exception {
        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidNumberOfLocksException"/> class.
        /// </summary>
        /// <param name="message">A message describing what went wrong.</param>
        public InvalidNumberOfLocksException(string message) : base(message) {
        }
    }
}

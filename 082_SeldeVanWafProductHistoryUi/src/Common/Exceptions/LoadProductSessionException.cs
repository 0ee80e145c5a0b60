namespace SeldeVan.Waf.ProductHistory.Ui.Common.Exceptions
{
    using System;

    /// <summary>
    /// Load product session exception.
    /// </summary>
    [Serializable]
    public class LoadProductSessionException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LoadProductSessionException"/> class.
        /// </summary>
        /// <param name="exeption">Exception message</param>
        public LoadProductSessionException(string exeption)
            : base(exeption)
        {
        }
    }
}

namespace SeldeVan.Waf.ProductHistory.Ui.Common.Exceptions
{
    using System;

    /// <summary>
    /// Load product information exception.
    /// </summary>
    [Serializable]
    public class LoadProductInformationException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LoadProductInformationException"/> class.
        /// </summary>
        /// <param name="exeption">Exception message</param>
        public LoadProductInformationException(string exeption)
            : base(exeption)
        {
        }
    }
}

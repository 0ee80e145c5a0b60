namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.LoggedProductDataDomain.Exceptions
{
    using System;
    using SeldeVan.Waf.ProductIdentification.Ui.Common.Exceptions;
    using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;

    /// <summary>
    /// Exception thrown when readout is not started.
    /// </summary>
    public class DataReadoutNotStartedException : UserWarningException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataReadoutNotStartedException"/> class.
        /// </summary>
        public DataReadoutNotStartedException()
            :base(UiTexts.msgLoggedDataReadoutNotStarted)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataReadoutNotStartedException"/> class.
        /// </summary>
        /// <param name="innerException">Inner exception</param>
        public DataReadoutNotStartedException(Exception innerException)
            :base(UiTexts.msgLoggedDataReadoutNotStarted, innerException)
        {
        }
    }
}

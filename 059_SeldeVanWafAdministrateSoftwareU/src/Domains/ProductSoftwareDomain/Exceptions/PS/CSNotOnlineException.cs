/*
 * Describes a central-systems download blocked by offline mode, reported as code 2008. It is
 * marked Obsolete, so each use compiles with a warning. It derives directly from
 * AdministrateSoftwareException rather than PSException, so a catch for PSException does not
 * receive it.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.PS
{
    [Obsolete]
    public class CSNotOnlineException : Domains.Exceptions.AdministrateSoftwareException
    {
        public CSNotOnlineException()
            : this("Offline mode hinder data download from Central Systems.")
        {
        }

        public CSNotOnlineException(string message)
            : base(message)
        {
        }

        public CSNotOnlineException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected CSNotOnlineException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Sets a retry suggestion and copies any inner exception text into ErrorDetails.
        /// </summary>
        protected override void SetErrorProperties()
        {
            this.ErrorCode = "2008";
            this.ErrorDescription = "Offline mode hinder data download from Central Systems.";
            this.ErrorSuggestion = "Try again, if the error persists, contact support.";
            this.ErrorDetails = this.InnerException != null
                                    ? this.InnerException.ToString()
                                    : string.Empty;
        }
    }
}

/*
 * Exception type for a communication failure classed as temporary. It adds nothing beyond the
 * message and inner-exception constructors.
 */
using System;

namespace SeldeVan.Baf.Utility.ServiceContracts.ReportServices
{
    public class TemporaryCommunicationException : Exception
    {
        public TemporaryCommunicationException(string message)
            : base(message)
        {

        }

        public TemporaryCommunicationException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
    }
}

/*
 * General communication failure with the four standard exception constructors. It shares its
 * simple name with WCF's System.ServiceModel.CommunicationException, so a file that imports both
 * namespaces must qualify which one it means.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.ProductHistory.Exceptions {
    [Serializable]
    public class CommunicationException : Exception {
        [ExcludeFromCodeCoverage]
        public CommunicationException() {
        }

        [ExcludeFromCodeCoverage]
        public CommunicationException(string message) : base(message) {
        }

        [ExcludeFromCodeCoverage]
        public CommunicationException(string message, Exception innerException) : base(message, innerException) {
        }

        [ExcludeFromCodeCoverage]
        public CommunicationException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }
}

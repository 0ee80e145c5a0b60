/*
 * The failures of the GradeX tool's interface, one type per cause, each a GradeXUiServiceException.
 */
using System;

namespace SeldeVan.Waf.GradeXApplicationHost.Ui.Service.GradeXUi.Contract
{
    /// <summary>Thrown when a connection to the tool could not be made; the service's timer retries.</summary>
    [Serializable]
    public class GradeXUiServiceConnectionException : GradeXUiServiceException
    {
        public GradeXUiServiceConnectionException()
        {
        }

        public GradeXUiServiceConnectionException(string message) : base(message)
        {
        }

        public GradeXUiServiceConnectionException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>Thrown when a line could not be written to the socket.</summary>
    [Serializable]
    public class GradeXUiServiceWriteException : GradeXUiServiceException
    {
        public GradeXUiServiceWriteException()
        {
        }

        public GradeXUiServiceWriteException(string message) : base(message)
        {
        }

        public GradeXUiServiceWriteException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>Thrown when no reply arrived in time.</summary>
    [Serializable]
    public class GradeXUiServiceReadTimeoutException : GradeXUiServiceException
    {
        public GradeXUiServiceReadTimeoutException()
        {
        }

        public GradeXUiServiceReadTimeoutException(string message) : base(message)
        {
        }

        public GradeXUiServiceReadTimeoutException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>Thrown when the tool answered with an error response.</summary>
    [Serializable]
    public class GradeXUiServiceRemoteException : GradeXUiServiceException
    {
        public GradeXUiServiceRemoteException()
        {
        }

        public GradeXUiServiceRemoteException(string message) : base(message)
        {
        }

        public GradeXUiServiceRemoteException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>Thrown when the reply was not the one expected or lacked a field.</summary>
    [Serializable]
    public class GradeXUiServiceProtocolException : GradeXUiServiceException
    {
        public GradeXUiServiceProtocolException()
        {
        }

        public GradeXUiServiceProtocolException(string message) : base(message)
        {
        }

        public GradeXUiServiceProtocolException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>Thrown when no connection became available in time.</summary>
    [Serializable]
    public class GradeXUiServiceConnectionTimeoutException : GradeXUiServiceException
    {
        public GradeXUiServiceConnectionTimeoutException()
        {
        }

        public GradeXUiServiceConnectionTimeoutException(string message) : base(message)
        {
        }

        public GradeXUiServiceConnectionTimeoutException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>Thrown when the tool reported that the requested operation failed.</summary>
    [Serializable]
    public class GradeXUiServiceOperationException : GradeXUiServiceException
    {
        public GradeXUiServiceOperationException()
        {
        }

        public GradeXUiServiceOperationException(string message) : base(message)
        {
        }

        public GradeXUiServiceOperationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}

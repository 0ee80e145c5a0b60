using System;

namespace SeldeVan.Waf.Initializers.Exceptions
{
    /// <summary>The assembly file of an initializer cannot be loaded.</summary>
    public class InvalidAssemblyException : Exception
    {
        public InvalidAssemblyException()
        {
        }

        public InvalidAssemblyException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>The type an initializer names is not in its assembly.</summary>
    public class InvalidTypeException : Exception
    {
        public InvalidTypeException()
        {
        }

        public InvalidTypeException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>A service initializer names a contract with a callback contract, which it cannot call.</summary>
    public class ServiceHasCallbackContractException : Exception
    {
    }
}

/*
 * Serializable exception for security-strategy failures; its three constructors add no state and
 * simply forward message and inner exception to BafCommonException.
 */
using System;

using SeldeVan.Baf.Common.Exceptions;

namespace SeldeVan.TechTool.ServiceWrapper.SecurityStrategies.Exceptions
{
    [Serializable]
    public class SecurityStrategyException : BafCommonException
    {
        public SecurityStrategyException()
        {
        }

        public SecurityStrategyException(string message)
            : base(message)
        {
        }

        public SecurityStrategyException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}

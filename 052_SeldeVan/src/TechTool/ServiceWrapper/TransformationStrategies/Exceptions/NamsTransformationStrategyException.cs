/*
 * Raised when a NAMS transformation strategy receives a reply of the wrong runtime type; the
 * constructors add no state and pass message and inner exception to WafCommonException.
 */
using System;

using SeldeVan.Waf.Common.Exceptions;

namespace SeldeVan.TechTool.ServiceWrapper.TransformationStrategies.Exceptions
{
    public class NamsTransformationStrategyException : WafCommonException
    {
        public NamsTransformationStrategyException()
        {
        }

        public NamsTransformationStrategyException(string message)
            : base(message)
        {
        }

        public NamsTransformationStrategyException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}

/*
 * Raised by the ExtensionMethods enum conversion (EnumCopy/ToEnum) and ReflectionCopy when a value cannot be copied.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.Common.ExtensionMethods
{
    [Serializable]
    public class EnumCopyException : Exception
    {
        public EnumCopyException()
            : base("The value could not be converted to the enum.")
        {
        }

        public EnumCopyException(string message)
            : base(message)
        {
        }

        public EnumCopyException(Exception innerException)
            : base("The value could not be converted to the enum.", innerException)
        {
        }

        protected EnumCopyException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    [Serializable]
    public class ReflectionCopyException : Exception
    {
        public ReflectionCopyException(Exception innerException)
            : base("The object could not be copied.", innerException)
        {
        }

        protected ReflectionCopyException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}

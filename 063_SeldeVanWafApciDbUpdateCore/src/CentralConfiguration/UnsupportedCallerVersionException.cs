/*
 * Declares a serializable exception type with no members beyond constructors that forward to
 * BaseFaultContractException.
 */
using System;
using System.Security;
using System.Security.Permissions;

namespace SeldeVan.Waf.ApciDbUpdate.Core.CentralConfiguration
{
    [Serializable()]
    public class UnsupportedCallerVersionException : BaseFaultContractException
    {
        public UnsupportedCallerVersionException() : base() { }
        /// <summary>
        /// The code and message pass through unchanged, and this class stores neither itself.
        /// </summary>
        public UnsupportedCallerVersionException(int code, string message)
            : base(code, message)
        {
        }
    }
}

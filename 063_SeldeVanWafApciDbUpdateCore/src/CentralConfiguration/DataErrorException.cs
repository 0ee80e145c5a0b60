/*
 * Declares a serializable exception type whose two constructors simply forward to
 * BaseFaultContractException.
 */
using System;
using System.Security;
using System.Security.Permissions;

namespace SeldeVan.Waf.ApciDbUpdate.Core.CentralConfiguration
{
    [Serializable()]
    public class DataErrorException : BaseFaultContractException
    {
        public DataErrorException() : base() { }
        /// <summary>
        /// No check on the code or message happens at this level.
        /// </summary>
        public DataErrorException(int code, string message) : base(code, message) { }
    }
}

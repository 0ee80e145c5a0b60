/*
 * Declares a serializable exception type with no state of its own, built on
 * BaseFaultContractException.
 */
using System;
using System.Security;
using System.Security.Permissions;

namespace SeldeVan.Waf.ApciDbUpdate.Core.CentralConfiguration
{
    [Serializable()]
    public class ApciUnsupportedDBException : BaseFaultContractException
    {
        public ApciUnsupportedDBException() : base() { }
        /// <summary>
        /// Hands the code and message unchanged to the base constructor.
        /// </summary>
        public ApciUnsupportedDBException(int code, string message)
            : base(code, message)
        {
        }
    }
}

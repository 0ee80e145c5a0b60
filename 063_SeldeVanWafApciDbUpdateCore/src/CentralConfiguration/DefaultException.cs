/*
 * Declares an exception type over BaseFaultContractException that adds no fields and only forwards
 * its constructor arguments.
 */
using System.Security;
using System.Security.Permissions;

namespace SeldeVan.Waf.ApciDbUpdate.Core.CentralConfiguration
{
    public class DefaultException : BaseFaultContractException
    {
        /// <summary>
        /// Calls the parameterless base constructor, so no code or message is supplied.
        /// </summary>
        public DefaultException() : base() { }
        public DefaultException(int code, string message)
            : base(code, message)
        {
        }
    }
}

/*
 * Declares a serializable exception that adds nothing to BaseFaultContractException beyond its two
 * constructors.
 */
using System;
using System.Security;
using System.Security.Permissions;
namespace SeldeVan.Waf.ApciDbUpdate.Core.CentralConfiguration
{
    [Serializable()]
    public class CommunicationErrorException : BaseFaultContractException
    {
        public CommunicationErrorException() : base() { }
        /// <summary>
        /// Both arguments go to the base constructor as given, with no checks here.
        /// </summary>
        public CommunicationErrorException(int Code, string Message)
            : base(Code, Message)
        {
        }

    }
}

/*
 * Exception for failed communication with the central systems; its message cannot be changed.
 */
using System;

namespace SeldeVan.Waf.ApciDbUpdate.Client.Exceptions
{
    public class CommunicationErrorException : Exception
    {
        public CommunicationErrorException() : base("An error occurred while trying to communicate with the central systems.") { }
    }
}

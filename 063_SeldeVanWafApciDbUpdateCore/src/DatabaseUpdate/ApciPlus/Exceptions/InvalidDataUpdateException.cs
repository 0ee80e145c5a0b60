/*
 * Signals that a downloaded update's request checksums do not match the current requests.
 */
using System;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus.Exceptions
{
    [Serializable]
    internal class InvalidDataUpdateException : Exception
    {
        public InvalidDataUpdateException()
        {
        }
    }
}

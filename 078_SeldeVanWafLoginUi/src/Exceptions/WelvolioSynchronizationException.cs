/*
 * An exception with a fixed message reporting that synchronizing the user store database failed.
 */
using System;

namespace SeldeVan.Waf.Login.Ui.Exceptions
{
    public class WelvolioSynchronizationException : Exception
    {
        public WelvolioSynchronizationException()
            : base("An error occurred while trying to synchronize the sybenia user store database.") { }
    }
}

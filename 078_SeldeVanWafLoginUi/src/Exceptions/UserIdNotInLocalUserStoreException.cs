/*
 * Raised when a user id is not in the local store. The second constructor appends the id to the
 * message so the failing id shows up in diagnostics.
 */
using System;

namespace SeldeVan.Waf.Login.Ui.Exceptions
{
    public class UserIdNotInLocalUserStoreException : Exception
    {
        public UserIdNotInLocalUserStoreException() : base(@"User ID was not found in the user's local Welvolio.") { }

        public UserIdNotInLocalUserStoreException(string userId)
            : base(@"User ID was not found in the user's local Welvolio. User Id = " + userId) { }
    }
}

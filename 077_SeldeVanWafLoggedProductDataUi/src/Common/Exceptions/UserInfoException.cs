using System;

namespace SeldeVan.Waf.LoggedProductData.Ui.Common.Exceptions
{
    /// <summary>
    /// An exception whose message is meant to be shown to the user as it is.
    /// </summary>
    [Serializable]
    public class UserInfoException : Exception
    {
        public UserInfoException(string message)
            : base(message)
        {
        }

        public UserInfoException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}

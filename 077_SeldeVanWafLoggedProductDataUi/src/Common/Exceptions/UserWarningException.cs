using System;

namespace SeldeVan.Waf.LoggedProductData.Ui.Common.Exceptions
{
    /// <summary>
    /// An exception whose message is shown to the user as a warning.
    /// </summary>
    [Serializable]
    public class UserWarningException : Exception
    {
        public UserWarningException(string message)
            : base(message)
        {
        }

        public UserWarningException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}

namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util
{
    /// <summary>
    /// Interface to retrieve a possible password for file encryption.
    /// </summary>
    public interface IProductSessionLogFilePassword
    {
        /// <summary>
        /// Gets the password.
        /// </summary>
        /// <returns>The password.</returns>
        string ToString();
    }
}

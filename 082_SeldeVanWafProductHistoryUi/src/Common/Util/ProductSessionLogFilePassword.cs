namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util
{
    using System.Globalization;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// This class contains a password used to encrypt or truncate the product session log (.pslog) file.
    /// </summary>
    /// <remarks>
    /// Note that this is not meant to be a secure way of storing a (symmetric) password, since all one has to do to reveal it is to check <see cref="ToString" />.
    /// </remarks>
    public class ProductSessionLogFilePassword : IProductSessionLogFilePassword
    {
        /// <summary>
        /// Called when converting this instance to a string. If using string formatting or concatenation, this method will be called implicitly to get the string value.
        /// </summary>
        /// <returns>The password as a string.</returns>
        public override string ToString()
        {
            var bytes = "9C,97,9E,91,98,9A".Split(',').Select(x => (byte)~byte.Parse(x, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture)).ToArray();
            return Encoding.UTF8.GetString(bytes);
        }
    }
}

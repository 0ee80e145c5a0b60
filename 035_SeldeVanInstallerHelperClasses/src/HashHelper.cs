namespace SeldeVan.Installer.HelperClasses
{
    using System;
    using System.IO;
    using System.Security.Cryptography;

    /// <summary>
    /// Utility class to calculate hash.
    /// </summary>
    public class HashHelper
    {
        /// <summary>
        /// Calculate checksum to a file using MD5
        /// </summary>
        /// <param name="filePath">File to calculate chekcsum</param>
        /// <returns>hash string</returns>
        public static string GetMD5Hash(string filePath)
        {
            using (var h = new MD5CryptoServiceProvider())
            {
                return GetHash(filePath, h);
            }
        }


        /// <summary>
        /// Internal helper method which calculates hash
        /// </summary>
        /// <param name="filePath">File to check hash.</param>
        /// <param name="hasher">HashAlgorithm object.</param>
        /// <returns></returns>
        private static string GetHash(string filePath, HashAlgorithm hasher)
        {
            using (var s = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return GetHash(s, hasher);
            }
        }

        /// <summary>
        /// Get the Hash key of the stream.
        /// </summary>
        /// <param name="s">stream strem</param>
        /// <param name="hasher">The Hash type</param>
        /// <returns>Hash String</returns>
        private static string GetHash(Stream s, HashAlgorithm hasher)
        {
            return Convert.ToBase64String(hasher.ComputeHash(s)).TrimEnd('=');
        }
    }
}

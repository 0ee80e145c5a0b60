using System;
using System.Diagnostics;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace SeldeVan.Waf.Common
{
    /// <summary>
    ///     Generates security tag information as a Base64 encoded SHA256 hash of the given parameters.
    /// </summary>
    [DebuggerNonUserCode]
    [Obfuscation(Exclude = true, ApplyToMembers = false)]
    internal sealed class SecurityInformationHelper
    {
        private SecurityInformationHelper()
        { }

        internal static string GenerateHash(string parameter1, string parameter2)
        {
            using (var sha256 = new SHA256Managed())
            {
                return Convert.ToBase64String(sha256.ComputeHash(Encoding.UTF8.GetBytes(string.Concat(parameter1, parameter2))));
            }
        }
    }
}

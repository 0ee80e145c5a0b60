/*
 * Derives the password string by joining the UTF-8 text of both parameters with no separator and
 * hashing it with SHA-256. The 32-byte digest is returned as 44 characters of Base64.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace SeldeVan.Waf.Common
{
	[DebuggerNonUserCode, Obfuscation(Exclude = true, ApplyToMembers = false)]
	internal sealed class SecurityInformationHelper
	{
		/// <summary>
		/// The private constructor prevents instances; only the static method is used.
		/// </summary>
		private SecurityInformationHelper()
		{
		}

		internal static string GenerateHash(string parameter1, string parameter2)
		{
			SHA256Managed mySHA = new SHA256Managed();
			string hashed;
			hashed = Convert.ToBase64String(mySHA.ComputeHash(Encoding.UTF8.GetBytes(parameter1 + parameter2)));

			return hashed;
		}
	}
}

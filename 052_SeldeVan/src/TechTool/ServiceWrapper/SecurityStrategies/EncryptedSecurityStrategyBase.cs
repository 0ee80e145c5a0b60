using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SeldeVan.TechTool.ServiceWrapper.SecurityStrategies
{
	/// <summary>
	/// Contains all of the logic that is necessary to add additional security
	/// strategies within the context of the service wrapper that require encryption.
	/// </summary>
	public abstract class EncryptedSecurityStrategyBase : SecurityStrategyBase
	{
		private static readonly byte[] SecretInitialValue;
		private const int SecretSize = 4800;

		#region Constructor(s)

		/// <summary>
		/// Initializes static members of the <see cref="EncryptedSecurityStrategyBase"/> class.
		/// </summary>
		static EncryptedSecurityStrategyBase()
		{
			SecretInitialValue = Encoding.UTF8.GetBytes(new String('\0', SecretSize));
		}
		#endregion

		#region Nested Type: EncryptedInformation

		/// <summary>
		/// Holds the encrypted information.
		/// </summary>
		[Serializable]
		public class EncryptedInformation
		{
			private EncryptedInformation()
			{
			}

			/// <summary>
			/// Initialises a new instance of the <see cref="EncryptedInformation" /> class.
			/// </summary>
			public EncryptedInformation(string hash, string saltKey, string ivKey, string encryptedText)
				: this()
			{
				Hash = hash;
				SaltKey = saltKey;
				IvKey = ivKey;
				EncryptedText = encryptedText;
			}

			/// <summary>
			/// Gets or sets the hash.
			/// </summary>
			/// <value>The hash.</value>
			public string Hash { get; set; }

			/// <summary>
			/// Gets or sets the salt.
			/// </summary>
			/// <value>The salt.</value>
			public string SaltKey { get; set; }

			/// <summary>
			/// Gets or sets the vector.
			/// </summary>
			/// <value>The vector.</value>
			public string IvKey { get; set; }

			/// <summary>
			/// Gets or sets the encrypted text.
			/// </summary>
			/// <value>The encrypted text.</value>
			public string EncryptedText { get; set; }
		}
		#endregion

		#region Encryption and Decryption

		/// <summary>
		/// Encrypts the specified input.
		/// </summary>
		/// <param name="input">The input.</param>
		/// <param name="hash">The hash.</param>
		/// <param name="salt">The salt.</param>
		/// <param name="vector">The vector.</param>
		/// <returns>Encrypted result</returns>
		protected static string Encrypt(string input, string hash, string salt, string vector)
		{
			if (string.IsNullOrWhiteSpace(hash))
			{
				return string.Empty;
			}

			// convert to bytes
			string base64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(input));
			byte[] bytes = Encoding.UTF8.GetBytes(base64);

			// derive key
			var deriveBytes = new Rfc2898DeriveBytes(hash, Encoding.ASCII.GetBytes(salt));
			byte[] secretKey = deriveBytes.GetBytes(32);

			var rm = new RijndaelManaged { Mode = CipherMode.CBC, Padding = PaddingMode.Zeros };
			ICryptoTransform transform = rm.CreateEncryptor(secretKey, Encoding.ASCII.GetBytes(vector));

			byte[] encrypted;

			using (var stream = new MemoryStream())
			{
				using (var cs = new CryptoStream(stream, transform, CryptoStreamMode.Write))
				{
					cs.Write(bytes, 0, bytes.Length);
					cs.FlushFinalBlock();

					encrypted = stream.ToArray();
					cs.Close();
				}
				stream.Close();
			}

			return Convert.ToBase64String(encrypted);
		}

		/// <summary>
		/// Decrypts the specified encrypted text.
		/// </summary>
		/// <param name="encryptedText">encrypted result</param>
		/// <param name="hash">the hash</param>
		/// <param name="salt">the salt key</param>
		/// <param name="vector">the iv key</param>
		/// <returns>decrypted result</returns>
		protected static string Decrypt(string encryptedText, string hash, string salt, string vector)
		{
			if (string.IsNullOrWhiteSpace(hash))
			{
				return string.Empty;
			}

			var raw = Convert.FromBase64String(encryptedText);

			// derive key
			var deriveBytes = new Rfc2898DeriveBytes(hash, Encoding.ASCII.GetBytes(salt));
			byte[] secretKey = deriveBytes.GetBytes(32);

			var rm = new RijndaelManaged { Mode = CipherMode.CBC, Padding = PaddingMode.None };
			ICryptoTransform transform = rm.CreateDecryptor(secretKey, Encoding.ASCII.GetBytes(vector));

			var stream = new MemoryStream(raw);
			var cs = new CryptoStream(stream, transform, CryptoStreamMode.Read);
			var value = new byte[raw.Length];
			int count = cs.Read(value, 0, value.Length);
			stream.Close();
			cs.Close();

			string base64 = Encoding.UTF8.GetString(value, 0, count).TrimEnd("\0".ToCharArray());
			return Encoding.UTF8.GetString(Convert.FromBase64String(base64));
		}

		#endregion

		#region ProtectedMemory Support

		/// <summary>
		/// Protects the specified bytes.
		/// </summary>
		/// <param name="input">The input.</param>
		/// <returns>encrypted results</returns>
		protected static byte[] Protect(byte[] input)
		{
			return ProcessBytes(input, bytes => ProtectedMemory.Protect(bytes, MemoryProtectionScope.CrossProcess));
		}

		/// <summary>
		/// Unprotects the specified bytes.
		/// </summary>
		/// <param name="input">The input.</param>
		/// <returns>decrypted results</returns>
		protected static byte[] Unprotect(byte[] input)
		{
			return ProcessBytes(input, bytes => ProtectedMemory.Unprotect(bytes, MemoryProtectionScope.CrossProcess));
		}

		private static byte[] ProcessBytes(byte[] input, Action<byte[]> action)
		{
			if (input == null)
			{
				throw new ArgumentNullException("input");
			}

			if (input.Length > SecretSize)
			{
				throw new ArgumentException(string.Format("Input Length can NOT be bigger than {0}.", SecretSize));
			}

			var bytes = new byte[SecretSize];
			SecretInitialValue.CopyTo(bytes, 0);
			input.CopyTo(bytes, 0);
			action(bytes);

			return bytes;
		}
		#endregion
	}
}

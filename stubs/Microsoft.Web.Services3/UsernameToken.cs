// Stand-in for Microsoft.Web.Services3.Security.Tokens (WSE 3.0): SecurityToken, UsernameToken and PasswordOption;
// the token writes itself as a WS-Security UsernameToken (username token profile 1.0: plain text, digest or none).
using System;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Microsoft.Web.Services3.Security;

namespace Microsoft.Web.Services3.Security.Tokens
{
	public enum PasswordOption
	{
		SendNone,
		SendHashed,
		SendPlainText
	}

	public abstract class SecurityToken
	{
		protected SecurityToken()
		{
			Id = "SecurityToken-" + Guid.NewGuid().ToString("D");
		}

		public string Id { get; set; }

		public abstract XmlElement GetXml(XmlDocument document);
	}

	public class UsernameToken : SecurityToken
	{
		private const string ProfileNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0";
		private const string Base64Binary = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-soap-message-security-1.0#Base64Binary";

		public UsernameToken(string username, string password, PasswordOption passwordOption)
		{
			Username = username;
			Password = password;
			PasswordOption = passwordOption;
			Nonce = new byte[16];
			using (RandomNumberGenerator random = RandomNumberGenerator.Create())
			{
				random.GetBytes(Nonce);
			}
			Created = DateTime.UtcNow;
		}

		public string Username { get; private set; }

		public string Password { get; private set; }

		public PasswordOption PasswordOption { get; private set; }

		public byte[] Nonce { get; private set; }

		public DateTime Created { get; private set; }

		public override XmlElement GetXml(XmlDocument document)
		{
			string created = WSSecurity.FormatTime(Created);

			XmlElement token = document.CreateElement(WSSecurity.Prefix, "UsernameToken", WSSecurity.NamespaceURI);
			token.SetAttribute("Id", WSSecurity.UtilityNamespaceURI, Id);

			XmlElement username = document.CreateElement(WSSecurity.Prefix, "Username", WSSecurity.NamespaceURI);
			username.InnerText = Username;
			token.AppendChild(username);

			if (PasswordOption != PasswordOption.SendNone)
			{
				XmlElement password = document.CreateElement(WSSecurity.Prefix, "Password", WSSecurity.NamespaceURI);
				if (PasswordOption == PasswordOption.SendHashed)
				{
					password.SetAttribute("Type", ProfileNamespace + "#PasswordDigest");
					password.InnerText = ComputeDigest(created);
				}
				else
				{
					password.SetAttribute("Type", ProfileNamespace + "#PasswordText");
					password.InnerText = Password;
				}
				token.AppendChild(password);
			}

			XmlElement nonce = document.CreateElement(WSSecurity.Prefix, "Nonce", WSSecurity.NamespaceURI);
			nonce.SetAttribute("EncodingType", Base64Binary);
			nonce.InnerText = Convert.ToBase64String(Nonce);
			token.AppendChild(nonce);

			XmlElement createdElement = document.CreateElement(WSSecurity.UtilityPrefix, "Created", WSSecurity.UtilityNamespaceURI);
			createdElement.InnerText = created;
			token.AppendChild(createdElement);

			return token;
		}

		/// <summary>Base64(SHA-1(nonce + created + password)).</summary>
		private string ComputeDigest(string created)
		{
			byte[] createdBytes = Encoding.UTF8.GetBytes(created);
			byte[] passwordBytes = Encoding.UTF8.GetBytes(Password ?? string.Empty);
			byte[] input = new byte[Nonce.Length + createdBytes.Length + passwordBytes.Length];
			Buffer.BlockCopy(Nonce, 0, input, 0, Nonce.Length);
			Buffer.BlockCopy(createdBytes, 0, input, Nonce.Length, createdBytes.Length);
			Buffer.BlockCopy(passwordBytes, 0, input, Nonce.Length + createdBytes.Length, passwordBytes.Length);
			using (SHA1 sha1 = SHA1.Create())
			{
				return Convert.ToBase64String(sha1.ComputeHash(input));
			}
		}
	}
}

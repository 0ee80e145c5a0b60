/*
 * Turns a base64 text holding a binary-serialized CookieContainer into one Cookie and passes it to
 * an IUserManager, together with the user name and the parsed authentication method. A
 * SerializationBinder limits which types the stream may contain. The manager given to
 * SetSecurityCookie is kept in a field, so SetSecurityCookie must run before Logoff for the logoff
 * to reach that session. SynchronizeWithWelvolio forwards the user name and the
 * UserStoreSyncVersion setting ("2.0" by default) to an authorization manager. Any failure while
 * setting the cookie is logged and returned as false instead of being thrown.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceModel;
using System.Windows.Forms;

using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.Utility.ServiceContracts.ServiceMonitorService;
using SeldeVan.Baf.Utility.ServiceContracts.ServiceMonitorService.DataContracts;
using SeldeVan.Installer.SybeNiaSynchronization.Properties;
using SeldeVan.Installer.SybeNiaSynchronization.Proxies;
using SeldeVan.Waf.Authorization;

namespace SeldeVan.Installer.SybeNiaSynchronization
{
	public class Communication
	{
		/// <summary>
		/// Set by SetSecurityCookie or the test constructor and read by Logoff; while it is null,
		/// Logoff does nothing.
		/// </summary>
		IUserManager userManager;

		/// <summary>
		/// To make use of the WCF plumbing - Default constructor
		/// </summary>
		public Communication()
		{
		}

		/// <summary>
		/// unit test constructor
		/// </summary>
		public Communication(IUserManager userManager)
		{
			this.userManager = userManager;
		}

		/// <summary>
		/// Description:   Set SecurityCookie of login user to Welvolio 
		/// /// Method : SetAuthenticationCookie
		/// /// Paramter : UserId, Cookie
		/// </summary>
		/// <param name="serializedCookieString">Serialized CookieContainer which encapsulate present user's SecurityCookie object</param>
		/// <param name="cookieUrlstring">cookie url</param>
		/// <param name="username">User name</param>
		/// <param name="usermanager">UserManager object</param>
		public bool SetSecurityCookie(string serializedCookieString, string cookieUrlstring, string username, IUserManager usermanager, string authenticationMethodStr)
		{
			Cookie cookie = null;

			try
			{
				// Stored before any parsing, so a later Logoff still reaches this manager even
				// when parsing or deserialization below throws.
				userManager = usermanager;
				// Case-insensitive match on AuthenticationMethod member names; an empty or unknown
				// string throws and ends in the catch, which returns false.
				var authenticationMethod = (AuthenticationMethod)Enum.Parse(typeof(AuthenticationMethod), authenticationMethodStr, true);

				// Logs the URL and user name but not the cookie data itself.
				Console.WriteLine("[SybeNiaSynchronization] CookieUrl String: " + cookieUrlstring + ", authmethod: " + authenticationMethod + ", usename: " + username);
				cookie = DeserializeCookie(serializedCookieString, cookieUrlstring);

				return userManager.SetSecurityCookie(username, cookie, authenticationMethod);
			}
			catch (Exception ex)
			{
				// Also catches bad base64, a type refused by the binder, an invalid URL and a
				// container with no cookie for that URL.
				Console.Error.WriteLine("[SybeNiaSynchronization] " + ex.Message + " " + ex.ToString());
				return false;
			}
		}

		/// <summary>
		/// Description:   Logoff login user from Welvolio 
		/// </summary>
		public void Logoff()
		{
			if (userManager != null)
				userManager.Logoff();
		}

		public SeldeVan.Baf.Utility.Interfaces.Authorization.SynchronizationStatusCode SynchronizeWithWelvolio(string username, SeldeVan.Baf.Utility.Interfaces.Authorization.IAuthorizationManager authmanager)
		{
			return authmanager.SynchronizeUserStore(username, Settings.Default.UserStoreSyncVersion);
		}

		/// <summary>
		/// The binder is set before Deserialize, so every type named in the stream goes through
		/// BindToType first; text that is not valid base64 throws FormatException.
		/// </summary>
		private static object DeserializeFromBase64(string data)
		{
			MemoryStream memStream = new MemoryStream(Convert.FromBase64String(data));
			memStream.Position = 0;
			BinaryFormatter bf = new BinaryFormatter();
			bf.Binder = new CookieSerializationBinder();
			return bf.Deserialize(memStream);
		}

		private static Cookie DeserializeCookie(string serializedCookieString, string cookieUrl)
		{
			// The cast throws InvalidCastException if the root of the deserialized graph is not a
			// CookieContainer.
			CookieContainer container = (CookieContainer)DeserializeFromBase64(serializedCookieString);

			// GetCookies returns only the cookies whose domain and path match the URI, and only
			// the first is used; an empty result makes [0] throw ArgumentOutOfRangeException.
			Cookie cookie = container.GetCookies(new Uri(cookieUrl))[0];
			return cookie;
		}

		/// <summary>
		/// Only lets the types that make up a serialized CookieContainer be deserialized.
		/// </summary>
		private sealed class CookieSerializationBinder : SerializationBinder
		{
			/// <summary>
			/// Only the simple assembly name is compared, so any version of mscorlib or System
			/// passes. For example, System.Net.Cookie from System resolves, while
			/// System.IO.FileInfo from mscorlib throws SerializationException.
			/// </summary>
			public override Type BindToType(string assemblyName, string typeName)
			{
				string assemblySimpleName = new AssemblyName(assemblyName).Name;

				if ((assemblySimpleName == "mscorlib" || assemblySimpleName == "System") && IsAllowedType(typeName))
				{
					return Type.GetType(typeName + ", " + assemblyName, true);
				}

				throw new SerializationException("Unexpected type in serialized cookie data: " + typeName);
			}

			private static bool IsAllowedType(string typeName)
			{
				// One trailing "[]" is stripped so that arrays of allowed types pass, e.g.
				// "System.Net.Cookie[]" becomes "System.Net.Cookie".
				string elementTypeName = typeName.EndsWith("[]", StringComparison.Ordinal) ? typeName.Substring(0, typeName.Length - 2) : typeName;

				// A bracket or comma that remains means generic arguments or a nested array. For
				// example, "System.Net.Cookie[][]" still holds "[" after stripping and is refused.
				if (elementTypeName.IndexOf('[') >= 0 || elementTypeName.IndexOf(',') >= 0)
				{
					return false;
				}

				// The prefix tests admit any type name in the System.Net and System.Collections
				// namespaces; all other names must match one of the exact names listed.
				return elementTypeName.StartsWith("System.Net.", StringComparison.Ordinal)
					|| elementTypeName.StartsWith("System.Collections.", StringComparison.Ordinal)
					|| elementTypeName == "System.Globalization.CompareInfo"
					|| elementTypeName == "System.Object"
					|| elementTypeName == "System.Uri"
					|| elementTypeName == "System.Version"
					|| elementTypeName == "System.OrdinalComparer"
					|| elementTypeName == "System.CultureAwareComparer";
			}
		}
	}
}

using System;
using System.Net;
using System.Xml;
using System.IO;

using Microsoft.Web.Services3.Security.Tokens;

namespace SeldeVan.Sws.WebServices
{
	/// <summary>
	/// Singleton that manages the security data.
	/// </summary>
	public static class SwsSecurity
	{
		/// <summary>
		/// Whether the timestamp is kept in the security header
		/// </summary>
		public static bool IncludeTimestamp
		{
			get { return s_IncludeTimestamp; }
			set { s_IncludeTimestamp = value; }
		}
		#region Security Data Public Interface

		/// <summary>
		/// Sets the number of days used to identify a password expiration.
		/// 
		/// If the server's password date is less than (faceto) these number of days,
		/// then a <see cref="SwsPasswordExpiredException"/> is generated and
		/// reported to the caller.
		/// </summary>
		/// <param name="days">the number of days used to identify password expiration.</param>
		public static void SetPasswordExpireDays(int days)
		{
			if (days < 0)
			{
				s_PasswordExpireDays = 0;
				return;
			}

			s_PasswordExpireDays = days;
		}

		/// <summary>
		/// Gets the expire date value
		/// </summary>
		/// <returns>The number of days in s_PasswordExpireDays</returns>
		public static int GetPasswordExpireDays()
		{
			return s_PasswordExpireDays;
		}

		/// <summary>
		/// Sets the SWS cookie
		/// </summary>
		/// <param name="cookie">The SWS cookie to be used in the SWS authentication</param>
		public static void SetSecurityCookie(Cookie cookie)
		{
			if (cookie == null)
			{
				SetCookie(cookie);

				return;
			}

			if (cookie.Name.ToLower() == s_SwsCookieName &&
				!string.IsNullOrEmpty(cookie.Value))
			{
				SetCookie(cookie);

				return;
			}

			throw new SwsInvalidCookieException();
		}

		/// <summary>
		/// Gets the SWS cookie
		/// </summary>
		/// <returns>The SWS cookie, may be null</returns>
		public static Cookie GetSecurityCookie()
		{
			return s_SwsCookie;
		}

		/// <summary>
		/// Inserts the SWS cookie inside the HTTP request before going out.
		/// </summary>
		/// <param name="webRequest">The request object</param>
		/// <param name="cookie">The cookie object</param>
		internal static void InsertHttpCookie(WebRequest webRequest, Cookie cookie)
		{
			if (cookie != null)
			{
				string value = webRequest.Headers.Get(s_RequestCookieHeaderName);

				if (string.IsNullOrEmpty(value))
				{
					webRequest.Headers.Add(s_RequestCookieHeaderName, cookie.Name + "=" + cookie.Value);
				}
				else
				{
					webRequest.Headers.Set(s_RequestCookieHeaderName, value + "; " + cookie.Name + "=" + cookie.Value);
				}
			}
		}

		/// <summary>
		/// Extracts the cookie information from the HTTP response and saves it for
		/// the next request.
		/// </summary>
		/// <param name="response">The response object</param>
		internal static void ExtractHttpCookie(HttpWebResponse response)
		{
			ManageHttpCookies(response);
			CheckIfAuthorizationFailed(response);
		}

		/// <summary>
		/// Checks if the Security has failed.
		/// 
		/// If the condition is found, then a <see cref="SwsUnauthorizedException"/>
		/// is generated.
		///
		/// The assumption is that the proxy returns an HTTP 500 status code with
		/// content type = s_XmlContentType. In this scenario, the body of the
		/// response is parsed looking for the tags s_SoapFaultTagName, s_FaultCodeTagName
		/// and s_FaultStringTagName. If the faultcode (s_FaultCodeTagName) match with
		/// the s_TxMinderFaultCode, then the fault is generated.
		///
		/// NOTE:	This procedure is not so easy and clean but this stuff (.Net 2.0)
		///			does not provide a mechanism to catch easily the proxy response.
		/// </summary>
		/// <param name="response">
		/// The http response from which header and body constitute the search way.
		/// </param>
		private static void CheckIfAuthorizationFailed(HttpWebResponse response)
		{
			if (response.StatusCode == HttpStatusCode.InternalServerError &&
				response.ContentType.Split(';')[0].Trim().ToLower() == s_XmlContentType)
			{
				XmlDocument document = new XmlDocument();
				document.XmlResolver = null;
				XmlNodeList nodeList = null;
				string faultCode = "";
				string faultMessage = "";
				Stream stream = null;

				try
				{
					stream = response.GetResponseStream();
					if (stream != null)
					{
						document.Load(stream);

						nodeList = document.GetElementsByTagName(s_SoapFaultTagName, s_NamespaceUri);
						if (nodeList != null && nodeList.Count == 1)
						{
							foreach (XmlNode node in nodeList[0].ChildNodes)
							{
								if (node.Name.ToLower() == s_FaultCodeTagName)
								{
									if (node.InnerText.Trim().ToLower().IndexOf(s_TxMinderFaultCode.ToLower()) >= 0)
									{
										faultCode = node.InnerText.Trim();
									}
								}
								else if (node.Name.ToLower() == s_FaultStringTagName)
								{
									faultMessage = node.InnerText.Trim();
								}
							}
						}
					}
				}
				catch { }

				if (faultCode.Length > 0 && faultMessage.Length > 0)
				{
					throw new SwsUnauthorizedException(faultCode, faultMessage);
				}
			}
		}

		/// <summary>
		/// Manages the HTTP cookies found in the response.
		/// 
		/// Cookies are searched in the HTTP header.
		/// </summary>
		/// <param name="response">Response container</param>
		private static void ManageHttpCookies(HttpWebResponse response)
		{
			string[] cookies;
			string[] cookie;
			Cookie generalCookie = null;
			Cookie passwordExtireCookie = null;
			Cookie swsCookie = null;

			cookies = response.Headers.GetValues(s_ResponseCookieHeaderName);
			if (cookies != null)
			{
				for (int i = 0; i < cookies.Length; i++)
				{
					cookie = cookies[i].Split(';');
					if (cookie.Length > 0)
					{
						generalCookie = GetCookie(cookie);

						if (generalCookie != null)
						{
							if (generalCookie.Name.ToLower() == s_SwsCookieName)
							{
								swsCookie = generalCookie;
							}
							else if (generalCookie.Name.ToLower() == s_PasswordExpireCookieName)
							{
								passwordExtireCookie = generalCookie;
							}
						}
					}
				}

				if (swsCookie != null)
				{
					SetCookie(swsCookie);
				}
				else
				{
					ResetOnlyUserCredentials();
				}

				if(passwordExtireCookie != null)
				{
					CheckIfPasswordExpires(passwordExtireCookie, DateTime.Parse(response.Headers["Date"]));
				}
			}
		}
		private static void CheckIfPasswordExpires(Cookie passwordExpireCookie, DateTime serverTime)
		{
			string passwordExpireString = "";

			if(passwordExpireCookie != null)
			{
				if(passwordExpireCookie.Value != null)
				{
					/* 
					 * Date format used by SAP: YYYYMMDDThhmmss 
					 *							where T is not a field separator, but a date/time
					 *							indication. 
					 */

					passwordExpireString = passwordExpireCookie.Value.Replace("T", "");
				}

				if(passwordExpireString.Length > 0)
				{
					/* 
					 * NOTE: YYYY/MM/DD HH:MM:SS Z
					 *			YYYY   = four-digit year
					 *			MM     = two-digit month (01=January, etc.)
					 *			DD     = two-digit day of month (01 through 31)
					 *			HH     = two digits of hour (00 through 23) (am/pm NOT allowed)
					 *			MM     = two digits of minute (00 through 59)
					 *			SS     = two digits of second (00 through 59)
					 *			Z      = Z (zulu) for the GMT timezone
					 */

					string dateString = "{0}-{1}-{2}T{3}:{4}:{5}Z";
					DateTime passwordExpireDate = 
						DateTime.Parse(
							string.Format(dateString, 
										  passwordExpireString.Substring(0, 4),
										  passwordExpireString.Substring(4, 2),
										  passwordExpireString.Substring(6, 2),
										  passwordExpireString.Substring(8, 2),
										  passwordExpireString.Substring(10, 2),
										  passwordExpireString.Substring(12, 2)));
					TimeSpan timeDiff = passwordExpireDate - serverTime;

					if(timeDiff.Days <= s_PasswordExpireDays)
					{
						throw new SwsPasswordExpiredException(timeDiff.Days);
					}
				}
			}
		}
		
		/// <summary>
		/// Set the SWS cookie
		/// </summary>
		/// <param name="cookie">the new cookie</param>
		/// <remarks>
		/// If the cookie exists, then:
		///		- the user credential are removed.
		/// </remarks>
		private static void SetCookie(Cookie cookie)
		{
			lock (s_Lock)
			{
				s_SwsCookie = cookie;

				s_UserId = "";
				s_Password = "";
			}
		}
		private static Cookie GetCookie(string[] cookieArray)
		{
			string name = "";
			string value = "";
			string domain = null;
			string path = null;
			string[] splittedCookie;
			Cookie result = null;

			if (cookieArray.Length > 0)
			{
				splittedCookie = cookieArray[0].Split(new char[] { '=' }, 2);

				if (splittedCookie.Length > 1)
				{
					name = splittedCookie[0].Trim();
					value = splittedCookie[1].Trim();

					for (int i = 1; i < cookieArray.Length; i++)
					{
						splittedCookie = cookieArray[i].Split('=');

						if (splittedCookie.Length > 1)
						{
							if (splittedCookie[0].Trim() == s_CookieDomainString)
							{
								domain = splittedCookie[1].Trim();
							}
							else if (splittedCookie[0].Trim() == s_CookiePathString)
							{
								path = splittedCookie[1].Trim();
							}
						}
					}

					result = new Cookie(name, value);
					if (domain != null)
					{
						result.Domain = domain;
					}
					if (path != null)
					{
						result.Path = path;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Removes the user credentials information
		/// </summary>
		private static void ResetOnlyUserCredentials()
		{
			lock (s_Lock)
			{
				s_UserId = "";
				s_Password = "";
			}
		}

		/// <summary>
		/// Sets the user credentials
		/// </summary>
		/// <param name="userId">The user name used in the authentication </param>
		/// <param name="password">The password used in the authentication</param>
		/// <remarks>
		/// Whether the new userId and password differ from the current ones,
		/// then the cookie information are removed.
		/// </remarks>
		public static void SetUserCredentials(string userId, string password)
		{
			lock (s_Lock)
			{
				if (userId == null)
				{
					userId = "";
				}
				else
				{
					userId = userId.Trim();
				}

				if (password == null)
				{
					password = "";
				}
				else
				{
					password = password.Trim();
				}

				if ((userId != s_UserId) || (password != s_Password))
				{
					s_SwsCookie = null;
				}

				s_UserId = userId;
				s_Password = password;
			}
		}

		/// <summary>
		/// Gets the security data: cookie and token
		/// </summary>
		/// <returns>The security data</returns>
		internal static SecurityData GetSecurityData()
		{
			SecurityData result;
			UsernameToken token = null;
			Cookie cookie;

			lock (s_Lock)
			{
				cookie = s_SwsCookie;
				if (!string.IsNullOrEmpty(s_UserId))
				{
					if (string.IsNullOrEmpty(s_Password))
					{
						token = new UsernameToken(s_UserId, "dummy", PasswordOption.SendNone);
					}
					else
					{
						token = new UsernameToken(s_UserId, s_Password, s_PasswordOption);
					}
				}
			}
			result = new SecurityData(cookie, token);

			return result;
		}

		private static string s_UserId = "";
		private static string s_Password = "";
		private static PasswordOption s_PasswordOption = PasswordOption.SendPlainText;
		private static Cookie s_SwsCookie = null;

		private static string s_RequestCookieHeaderName = "Cookie";
		private static string s_ResponseCookieHeaderName = "Set-Cookie";
		private static string s_SwsCookieName = "smsession";
		private static string s_PasswordExpireCookieName = "pwexpiredate";
		private static string s_CookieDomainString = "domain";
		private static string s_CookiePathString = "path";

		private static string s_XmlContentType = "text/xml";
		private static string s_NamespaceUri = "http://schemas.xmlsoap.org/soap/envelope/";
		private static string s_SoapFaultTagName = "Fault";
		private static string s_FaultCodeTagName = "faultcode";
		private static string s_FaultStringTagName = "faultstring";
		private static string s_TxMinderFaultCode = "client.authorization";

		private static int s_PasswordExpireDays = 7;
		private	static bool s_IncludeTimestamp = false;
		#endregion

		private static Object s_Lock = new Object();

		#region Security Data class
		internal class SecurityData
		{
			internal SecurityData(Cookie cookie, UsernameToken token) {
				this.cookie = cookie;
				this.token = token; 
			}
			internal Cookie SecurityCookie { get { return cookie; } }
			internal UsernameToken SecurityToken { get { return token; } }

			private Cookie cookie;
			private UsernameToken token;
		}
		#endregion
	}
}

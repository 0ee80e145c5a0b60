/*
 * Looks up a user's ID by email through a remote HTTP service, and asks the same service whether a
 * user ID passes its IP check. Both public calls go through ExecuteRequest, which builds a
 * path-style GET URL from the configured Url and Uid. DeserializeObject then reads the JSON reply
 * and turns an error message without an ID into an exception. Email lookups are first screened by
 * IsValidEmail, which converts the domain to ASCII through DomainMapper before matching a pattern.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Text.RegularExpressions;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.IndependentOperator.Uservalidation.dataContracts;
using SeldeVan.IndependentOperator.Uservalidation.Properties;
using SeldeVan.Waf.Utility.Shared.Exceptions;
using SeldeVan.Waf.Utility.Shared.IndependentOperatorUserValidation;

namespace SeldeVan.IndependentOperator.Uservalidation
{
	public class IndependentOperatorServiceManager : IIndependentOperatorServiceManager
	{
		/// <summary>
		/// DomainMapper sets this when the domain cannot be converted; IsValidEmail clears it at
		/// the start of each call and reads it after the replace.
		/// </summary>
		private bool invalid;
		internal string Url;
		internal string Uid;

		public IndependentOperatorServiceManager()
		{
			Uid = Settings.Default.Uid;
			Url = Settings.Default.Url;
		}

		/// <summary>
		/// Method for getting User ID from the service using email
		/// </summary>
		/// <param name="email">Email of user</param>
		/// <returns>User ID</returns>
		public string EmailToWSSUserId(string email)
		{
			Tracer.TraceVerboseEntered(email);

			if (!IsValidEmail(email))
			{
				Tracer.TraceVerboseLeaving();
				throw new EmailVerificationException(email);
			}

			// The email fills the first path segment and "excludeIpCheck" the second; a service
			// error arrives as the exception raised in DeserializeObject.
			string retVal = ExecuteRequest(Url, Uid, email, "excludeIpCheck").id;
			Tracer.TraceVerboseLeaving(retVal);
			return retVal;
		}

		public bool IPVerification(string UserId)
		{
			Tracer.TraceVerboseEntered();
			try
			{
				// The roles are swapped here: "ipcheck" goes in the email slot, and the user ID
				// goes in the identifier slot.
				ExecuteRequest(Url, Uid, "ipcheck", UserId);
				Tracer.TraceVerboseLeaving(true);
				return true;
			}
			catch (IpValidationException)
			{
				Tracer.TraceVerboseLeaving(false);
				return false;
			}
		}

		/// <summary>
		/// Method for verifying email for using throughout the application
		/// </summary>
		/// <param name="email">Email to be verified</param>
		/// <returns>Whether is valid or not</returns>
		public bool IsValidEmail(string email)
		{
			Tracer.TraceVerboseEntered(email);
			invalid = false;
			if (string.IsNullOrEmpty(email))
			{
				Tracer.TraceVerboseLeaving(false);
				return false;
			}

			email = Regex.Replace(email, @"(@)(.+)$", DomainMapper, RegexOptions.None);

			if (invalid)
			{
				Tracer.TraceVerboseLeaving(false);
				return false;
			}

			bool retVal = Regex.IsMatch(email,
				@"^[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\z",
				RegexOptions.IgnoreCase);
			Tracer.TraceVerboseLeaving(retVal);
			return retVal;
		}

		/// <summary>
		/// Method for executing web request to the service and retrieving value from it
		/// </summary>
		/// <param name="url">URL of the service</param>
		/// <param name="rmiId">RMI id of calling application</param>
		/// <param name="email">email of user to be verified</param>
		/// <returns>user id</returns>
		private IndependentOperatorLoginResponse ExecuteRequest(string url, string rmiId, string email, string identifier)
		{
			Tracer.TraceVerboseEntered(url, rmiId, email);
			if (url.EndsWith("/"))
			{
				url = url.Substring(0, url.Length - 1);
			}
			IndependentOperatorLoginResponse retVal = new IndependentOperatorLoginResponse();
			// Yields {url}/Get/{email}/{identifier}/{rmiId}; only the middle two segments are
			// escaped.
			WebRequest wRequest = WebRequest.Create(string.Format(@"{0}/{1}/{2}/{3}/{4}", url, "Get", EncodePathSegment(email), EncodePathSegment(identifier), rmiId));
			using (WebResponse wResponse = wRequest.GetResponse())
			{
				using (StreamReader reader = new StreamReader(wResponse.GetResponseStream()))
				{
					// The whole body is read as text and re-encoded as UTF-8 bytes for the JSON
					// serializer.
					MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(reader.ReadToEnd()));
					IndependentOperatorLoginResponse result = DeserializeObject(ref retVal, ms);
					Tracer.TraceVerboseLeaving(result);
					return result;
				}
			}
		}

		/// <summary>
		/// Deserializes the received web response to an object
		/// </summary>
		internal IndependentOperatorLoginResponse DeserializeObject(ref IndependentOperatorLoginResponse retVal, MemoryStream ms)
		{
			Tracer.TraceVerboseEntered(retVal, ms);
			DataContractJsonSerializer serializer = new DataContractJsonSerializer(retVal.GetType());
			retVal = ((IndependentOperatorLoginResponse)serializer.ReadObject(ms));
			// An exception is raised only for a reply with no ID and an error message; if both are
			// empty, the reply is returned with an empty ID and the error flag is never checked.
			if (String.IsNullOrEmpty(retVal.id) && !String.IsNullOrEmpty(retVal.errorMessage))
			{
				Tracer.TraceVerboseLeaving();
				throw IndependentOperatorExceptionHandler.GetException(retVal.errorMessage);
			}
			Tracer.TraceVerboseLeaving(retVal);
			return retVal;
		}

		private static string EncodePathSegment(string value)
		{
			string encoded = Uri.EscapeDataString(value ?? string.Empty);
			// EscapeDataString leaves dots as they are, so ".." is written as "%2E%2E" rather than
			// as a dot segment that URI parsing would collapse.
			if (encoded.Length > 0 && encoded.Trim('.').Length == 0)
			{
				encoded = encoded.Replace(".", "%2E");
			}
			return encoded;
		}

		private string DomainMapper(Match match)
		{
			Tracer.TraceVerboseEntered(match);
			var idn = new IdnMapping();

			string domainName = match.Groups[2].Value;
			try
			{
				domainName = idn.GetAscii(domainName);
			}
			catch (ArgumentException)
			{
				// The unconverted domain is still returned; the flag is what makes IsValidEmail
				// reject the address.
				invalid = true;
			}

			string retVal = match.Groups[1].Value + domainName;
			Tracer.TraceVerboseLeaving(retVal);
			return retVal;
		}
	}
}

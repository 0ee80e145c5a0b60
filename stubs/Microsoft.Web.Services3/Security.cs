// Stand-in for Microsoft.Web.Services3.Security (WSE 3.0): Security (the wsse:Security header with its wsu:Timestamp
// and tokens) and SendSecurityFilter, the output filter that lets its subclass fill the header and then writes it.
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Xml;
using Microsoft.Web.Services3.Security.Tokens;

namespace Microsoft.Web.Services3.Security
{
	public static class WSSecurity
	{
		public const string NamespaceURI = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
		public const string Prefix = "wsse";
		public const string UtilityNamespaceURI = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
		public const string UtilityPrefix = "wsu";

		internal static string FormatTime(DateTime time)
		{
			return time.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture);
		}
	}

	public class SecurityTokenCollection : Collection<SecurityToken>
	{
	}

	public class Security
	{
		private readonly SecurityTokenCollection tokens = new SecurityTokenCollection();

		public Security(string actor)
		{
			Actor = actor ?? string.Empty;
			MustUnderstand = true;
			TimeToLive = TimeSpan.FromMinutes(5);
			IncludeTimestamp = true;
		}

		public string Actor { get; private set; }

		public bool MustUnderstand { get; set; }

		public bool IncludeTimestamp { get; set; }

		public TimeSpan TimeToLive { get; set; }

		public SecurityTokenCollection Tokens
		{
			get { return tokens; }
		}

		/// <summary>Builds the wsse:Security header element for an envelope of the given SOAP namespace.</summary>
		public XmlElement GetXml(XmlDocument document, string soapNamespace)
		{
			XmlElement security = document.CreateElement(WSSecurity.Prefix, "Security", WSSecurity.NamespaceURI);
			security.SetAttribute("xmlns:" + WSSecurity.UtilityPrefix, WSSecurity.UtilityNamespaceURI);
			if (Actor.Length > 0)
			{
				security.SetAttribute("actor", soapNamespace, Actor);
			}
			if (MustUnderstand)
			{
				security.SetAttribute("mustUnderstand", soapNamespace, "1");
			}

			if (IncludeTimestamp)
			{
				DateTime now = DateTime.UtcNow;
				XmlElement timestamp = document.CreateElement(WSSecurity.UtilityPrefix, "Timestamp", WSSecurity.UtilityNamespaceURI);
				timestamp.SetAttribute("Id", WSSecurity.UtilityNamespaceURI, "Timestamp-" + Guid.NewGuid().ToString("D"));
				XmlElement created = document.CreateElement(WSSecurity.UtilityPrefix, "Created", WSSecurity.UtilityNamespaceURI);
				created.InnerText = WSSecurity.FormatTime(now);
				XmlElement expires = document.CreateElement(WSSecurity.UtilityPrefix, "Expires", WSSecurity.UtilityNamespaceURI);
				expires.InnerText = WSSecurity.FormatTime(now + TimeToLive);
				timestamp.AppendChild(created);
				timestamp.AppendChild(expires);
				security.AppendChild(timestamp);
			}

			foreach (SecurityToken token in tokens)
			{
				security.AppendChild(token.GetXml(document));
			}

			return security;
		}
	}

	public abstract class SendSecurityFilter : SoapFilter
	{
		private readonly string serviceActor;
		private readonly bool isClient;

		protected SendSecurityFilter(string serviceActor, bool isClient)
		{
			this.serviceActor = serviceActor;
			this.isClient = isClient;
		}

		public string ServiceActor
		{
			get { return serviceActor; }
		}

		public bool IsClient
		{
			get { return isClient; }
		}

		public abstract void SecureMessage(SoapEnvelope envelope, Security security);

		public override SoapFilterResult ProcessMessage(SoapEnvelope envelope)
		{
			Security security = new Security(serviceActor);
			SecureMessage(envelope, security);

			XmlElement header = envelope.Header;
			header.InsertBefore(security.GetXml(envelope, envelope.EnvelopeNamespace), header.FirstChild);

			return SoapFilterResult.Continue;
		}
	}
}

/*
 * Ties a user, an application and a main application name to a category list. RootElementName,
 * Fill and ToXml all pass through to Authorities, so the XML is a Categories element.
 */
using System;
using System.Runtime.Serialization;

namespace SybeNia.Common.Entities
{
	[DataContract]
	public class AuthorizationProfile : AbstractEntity
	{
		public AuthorizationProfile()
		{
		}

		/// <summary>
		/// Both IDs must be non-empty, and the application ID is stored upper-cased, so "crm"
		/// becomes "CRM".
		/// </summary>
		public AuthorizationProfile(string userID, string appID)
		{
			if (string.IsNullOrEmpty(userID))
				throw new ArgumentException("Invalid userID.");

			UserID = userID;

			if (string.IsNullOrEmpty(appID))
				throw new ArgumentException("Invalid appID.");

			AppID = appID.ToUpper();
		}

		public AuthorizationProfile(string userID, string appID, string xml)
			: this(userID, appID)
		{
			Fill(xml);
		}

		[DataMember]
		public string UserID { get; set; }

		[DataMember]
		public string AppID { get; set; }

		[DataMember]
		public string MainApplication { get; set; }

		[DataMember]
		public Authorities Authorities
		{
			get { return _authorities ?? (_authorities = new Authorities()); }
			set { _authorities = value; }
		}

		private Authorities _authorities;

		public override string RootElementName
		{
			get { return Authorities.RootElementName; }
		}


		public sealed override void Fill(string xml)
		{
			Clear();

			Authorities.Fill(xml);
		}

		public override string ToXml()
		{
			return Authorities.ToXml();
		}

		public override void Clear()
		{
			// Dropping the list lets the lazy getter create a fresh one on the next access, which
			// Fill then loads.
			Authorities = null;
		}
	}
}

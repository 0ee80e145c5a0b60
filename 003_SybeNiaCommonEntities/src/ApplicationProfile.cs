/*
 * Ties a user and an application to a settings list. All IEntity calls pass through to
 * AppSettings, so the root element is Settings and the XML is that of the list.
 */
using System;
using System.Runtime.Serialization;

namespace SybeNia.Common.Entities
{
	[DataContract]
	public class ApplicationProfile : AbstractEntity
	{
		public ApplicationProfile()
		{
		}

		/// <summary>
		/// Both IDs must be non-empty, and the application ID is stored upper-cased, so "crm"
		/// becomes "CRM".
		/// </summary>
		public ApplicationProfile(string userID, string appID)
			: this()
		{
			if (string.IsNullOrEmpty(userID))
				throw new ArgumentException("Invalid userID.");

			UserID = userID;

			if (string.IsNullOrEmpty(appID))
				throw new ArgumentException("Invalid appID.");

			AppID = appID.ToUpper();
		}

		public ApplicationProfile(string userID, string appID, string xml)
			: this(userID, appID)
		{
			Fill(xml);
		}

		[DataMember]
		public string UserID { get; set; }

		[DataMember]
		public string AppID { get; set; }

		[DataMember]
		public AppSettings AppSettings
		{
			// Created on first read, so this getter never returns null, even after null is
			// assigned.
			get { return _appSettings ?? (_appSettings = new AppSettings()); }
			set { _appSettings = value; }
		}

		private AppSettings _appSettings;

		public override string RootElementName
		{
			get { return AppSettings.RootElementName; }
		}


		public override string ToXml()
		{
			return AppSettings.ToXml();
		}

		public sealed override void Fill(string xml)
		{
			AppSettings.Fill(xml);
		}

		public override void Clear()
		{
			AppSettings.Clear();
		}
	}
}

/*
 * Reads an application's ID, main application name, category list and settings list from one XML
 * string. The ID and name come from XmlUtils.ExtractInner. Each list is filled from the fragment
 * XmlUtils.Extract returns for that list's root element.
 */
using System;
using System.Runtime.Serialization;

namespace SybeNia.Common.Entities
{
	[DataContract]
	public class Application : AbstractEntity
	{
		private const string ElementID = "ApplicationId";
		private const string ElementMain = "MainApplication";

		private string _mId;
		private string _mMainApplication;

		private Authorities _authorities;
		private AppSettings _appSettings;

		public Application()
		{
		}

		public Application(string xml)
		{
			Fill(xml);
		}

		[DataMember]
		public string ID
		{
			get { return _mId; }
			set { _mId = value; }
		}

		[DataMember]
		public string MainApplication
		{
			get { return _mMainApplication; }
		}

		[DataMember]
		public Authorities Authorities
		{
			get { return _authorities; }
		}

		[DataMember]
		public AppSettings ApplicationSettings
		{
			get { return _appSettings; }
		}

		public override string RootElementName
		{
			get { return "Application"; }
		}


		public override string ToXml()
		{
			throw new ArgumentException("Not implemented");
		}

		public sealed override void Fill(string xml)
		{
			// Clear sets both lists to null, so on null or blank input the list properties stay
			// null. Otherwise both lists are created anew on every call.
			Clear();

			if ((xml == null) || (xml.Trim() == ""))
			{
				return;
			}

			var auth = new Authorities();
			var settings = new AppSettings();

			_mId = XmlUtils.ExtractInner(xml, ElementID);
			_mMainApplication = XmlUtils.ExtractInner(xml, ElementMain);

			// Each list's own Fill clears it first, and a null or blank fragment leaves that list
			// empty.
			auth.Fill(XmlUtils.Extract(xml, auth.RootElementName));
			_authorities = auth;

			settings.Fill(XmlUtils.Extract(xml, settings.RootElementName));
			_appSettings = settings;
		}

		public override void Clear()
		{
			_mId = null;
			_mMainApplication = null;
			_authorities = null;
			_appSettings = null;
		}
	}
}

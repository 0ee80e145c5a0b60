/*
 * Entity with the root element name ApplicationIdentitiy. Because RootElementName is an instance
 * member, GetRootElementName supplies that name without an existing instance by building a
 * throwaway one.
 */
using System;
using System.Runtime.Serialization;

namespace SybeNia.Common.Entities
{
	[DataContract]
	public class ApplicationIdentity : AbstractEntity
	{
		public ApplicationIdentity()
		{
		}

		public override void Clear()
		{
		}

		public ApplicationIdentity(string xml)
		{
			Fill(xml);
		}

		public static string GetRootElementName()
		{
			return new ApplicationIdentity().RootElementName;
		}

		public override string RootElementName
		{
			get { return "ApplicationIdentitiy"; }
		}


		public override void Fill(string xml)
		{
		}

		public override string ToXml()
		{
			return "";
		}
	}
}

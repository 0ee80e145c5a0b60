/*
 * Typed list of ApplicationIdentity entries that implements IEntity, with ApplicationIdentities as
 * its root element name. The indexer casts each stored item, so any other type added through
 * ArrayList fails on read.
 */
using System.Collections;
using System.Runtime.Serialization;

namespace SybeNia.Common.Entities
{
	[CollectionDataContract]
	public sealed class ApplicationIdentities : ArrayList, IEntity
	{
		public ApplicationIdentity this[int index]
		{
			get { return (ApplicationIdentity) base[index]; }
		}

		public ApplicationIdentities()
		{
		}

		public ApplicationIdentities(string xml)
		{
			Clear();
			Fill(xml);
		}

		public string RootElementName
		{
			get { return "ApplicationIdentities"; }
		}

		public void Fill(string xml)
		{
		}

		public string ToXml()
		{
			return "";
		}
	}
}

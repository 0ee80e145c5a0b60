using System.Runtime.Serialization;
using System.Xml;

namespace SybeNia.Common.Entities
{
	[DataContract]
	public class BusinessArea : AbstractEntity
	{
		private const string ELEMENT_AREA = "Area";

		public BusinessArea()
		{
		}

		public BusinessArea(string xml)
		{
			Fill(xml);
		}

		[DataMember]
		public string Area { get; set; }

		public override string RootElementName
		{
			get { return "BusinessArea"; }
		}

		public sealed override void Fill(string xml)
		{
			Clear();

			XmlDocument d = new XmlDocument();
			d.XmlResolver = null;
			d.LoadXml(xml);

			XmlNodeList nl = d.GetElementsByTagName(RootElementName);

			if (nl.Count != 1)
				throw new System.ApplicationException("XML structure unknown.");

			foreach (XmlNode node in nl.Item(0).ChildNodes)
			{
				if (node.Name == ELEMENT_AREA)
					Area = node.InnerText;
			}
		}

		public override string ToXml()
		{
			return RootTagStart + TagUtils.Start(ELEMENT_AREA) + XmlUtils.XMLValueEncode(Area ?? "") + TagUtils.End(ELEMENT_AREA) + RootTagEnd;
		}

		public override void Clear()
		{
			Area = null;
		}
	}
}

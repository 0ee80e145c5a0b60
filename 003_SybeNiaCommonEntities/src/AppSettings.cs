/*
 * Holds a list of AppSetting under a Settings element. Reading adds one entry for each Setting
 * element in the input. Writing puts the members one after another between the Settings tags, or
 * gives an empty Settings tag for an empty list.
 */
using System.Collections;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace SybeNia.Common.Entities
{
	[CollectionDataContract, KnownType(typeof(AppSetting))]
	public class AppSettings : ArrayList, IEntity
	{
		public AppSetting this[int index]
		{
			get { return (AppSetting) base[index]; }
		}


		public string RootElementName
		{
			get { return "Settings"; }
		}

		public void Fill(string xml)
		{
			Clear();

			if ((xml == null) || (xml.Trim() == ""))
			{
				return;
			}

			var doc = new XmlDocument();
			doc.XmlResolver = null;

			doc.LoadXml(xml);

			// Setting elements match at any depth, and each match is parsed again from its own
			// outer XML by AppSetting.
			XmlNodeList nl = doc.GetElementsByTagName(new AppSetting().RootElementName);

			// nl contiene mis n AppSetting
			foreach (XmlNode node in nl)
			{
				Add(new AppSetting(node.OuterXml));
			}
		}

		public string ToXml()
		{
			if (Count < 1) return TagUtils.Empty(RootElementName);

			var sb = new StringBuilder();

			sb.Append(TagUtils.Start(RootElementName));

			foreach (AppSetting element in this)
			{
				sb.Append(element.ToXml());
			}

			sb.Append(TagUtils.End(RootElementName));

			return sb.ToString();
		}
	}
}

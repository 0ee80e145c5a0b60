/*
 * Holds one setting as an ID, a value and a description, and converts it to and from a Setting
 * element whose children are TypeOfSetting, Value and Description. Every constructor runs the
 * parameterless one first, because that one builds the child tags ToXml needs.
 */
using System.Runtime.Serialization;
using System.Xml;

namespace SybeNia.Common.Entities
{
	[DataContract]
	public class AppSetting : AbstractEntity
	{
		private const string ELEMENT_ID = "TypeOfSetting";
		private const string ELEMENT_VALUE = "Value";
		private const string ELEMENT_DESCR = "Description";

		private readonly string TAG_ID;
		private readonly string TAG_ID_END;
		private readonly string TAG_VALUE;
		private readonly string TAG_VALUE_END;
		private readonly string TAG_DESCR;
		private readonly string TAG_DESCR_END;

		public AppSetting()
		{
			TAG_ID = TagUtils.Start(ELEMENT_ID);
			TAG_ID_END = TagUtils.End(ELEMENT_ID);
			TAG_VALUE = TagUtils.Start(ELEMENT_VALUE);
			TAG_VALUE_END = TagUtils.End(ELEMENT_VALUE);
			TAG_DESCR = TagUtils.Start(ELEMENT_DESCR);
			TAG_DESCR_END = TagUtils.End(ELEMENT_DESCR);
		}

		public AppSetting(string id, string aValue, string description)
			: this()
		{
			ID = id;
			Value = aValue;
			Description = description;
		}

		public AppSetting(string xml)
			: this()
		{
			Fill(xml);
		}


		[DataMember]
		public string Value { get; set; }

		[DataMember]
		public string ID { get; set; }

		[DataMember]
		public string Description { get; set; }

		public override string RootElementName
		{
			get { return "Setting"; }
		}


		/// <summary>
		/// Parses with external resolution turned off and requires exactly one Setting element
		/// anywhere in the document. It copies the inner text of that element's direct children by
		/// name and skips other children. A property with no matching child keeps its current
		/// value.
		/// </summary>
		public sealed override void Fill(string xml)
		{
			XmlDocument d = new XmlDocument();
			d.XmlResolver = null;

			d.LoadXml(xml);

			XmlNodeList nl = d.GetElementsByTagName(RootElementName);

			if (nl.Count != 1)
				throw new System.ApplicationException("XML structure unknown.");

			nl = nl.Item(0).ChildNodes;

			foreach (XmlNode node in nl)
			{
				switch (node.Name)
				{
					case ELEMENT_ID:
						ID = node.InnerText;
						break;

					case ELEMENT_VALUE:
						Value = node.InnerText;
						break;

					case ELEMENT_DESCR:
						Description = node.InnerText;
						break;
				}
			}
		}

		public override string ToXml()
		{
			var sb = new System.Text.StringBuilder();

			sb.Append(RootTagStart);

			sb.Append(TAG_ID);
			sb.Append(XmlUtils.XMLValueEncode(ID ?? string.Empty));
			sb.Append(TAG_ID_END);

			sb.Append(TAG_VALUE);
			sb.Append(XmlUtils.XMLValueEncode(Value ?? string.Empty));
			sb.Append(TAG_VALUE_END);

			// Description is left out when null or empty, but ID and Value are always written, as
			// empty elements when null. So a setting with only an ID and a value, read back
			// through the xml constructor, has a null Description.
			if (!string.IsNullOrEmpty(Description))
			{
				sb.Append(TAG_DESCR);
				sb.Append(XmlUtils.XMLValueEncode(Description));
				sb.Append(TAG_DESCR_END);
			}

			sb.Append(RootTagEnd);

			return sb.ToString();
		}

		public override void Clear()
		{
			ID = null;
			Value = null;
			Description = null;
		}
	}
}

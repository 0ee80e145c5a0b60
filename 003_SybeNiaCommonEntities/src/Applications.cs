/*
 * Typed list of Application, written as an Applications element holding each member's ToXml
 * output, or as an empty Applications tag when the list is empty.
 */
using System.Collections;
using System.Runtime.Serialization;
using System.Text;

namespace SybeNia.Common.Entities
{
	[CollectionDataContract]
	public class Applications : ArrayList
	{
		public Application this[int index]
		{
			get
			{
				return (Application) base[index];
			}
		}

		public string RootElementName
		{
			get { return "Applications"; }
		}


		public string ToXml()
		{
			if (Count < 1)	return TagUtils.Empty(RootElementName);

			StringBuilder s = new StringBuilder();

			s.Append(TagUtils.Start(RootElementName));

			foreach(Application o in this)
			{
				s.Append(o.ToXml());
			}

			s.Append(TagUtils.End(RootElementName));

			return s.ToString();
		}
	}
}

/*
 * Base for entities that write themselves to XML and read themselves back from it. Each subclass
 * names its root element, and the protected properties build that element's tags from the name
 * through TagUtils.
 */
using System.Runtime.Serialization;

namespace SybeNia.Common.Entities
{
	[DataContract]
	public abstract class AbstractEntity : IEntity
	{
		#region IEntity Members
		public abstract string RootElementName { get; }
		public abstract void Clear();
		public abstract void Fill(string xml);
		public abstract string ToXml();
		#endregion

		protected string RootTagStart
		{
			get { return TagUtils.Start(RootElementName); }
		}

		protected string RootTagEnd
		{
			get { return TagUtils.End(RootElementName); }
		}

		protected string RootTagEmpty
		{
			get { return TagUtils.Empty(RootElementName); }
		}
	}
}

/*
 * Builds XML start, end and self-closing tags from an element name without escaping it.
 */
namespace SybeNia.Common
{
	public static class TagUtils
	{
		public static string Start(string element)
		{
			return "<" + element + ">";
		}
		public static string End(string element)
		{
			return "</" + element + ">";
		}
		public static string Empty(string element)
		{
			return "<" + element + "/>";
		}
	}
}

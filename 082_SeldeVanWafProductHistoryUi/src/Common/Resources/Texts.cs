/*
 * Looks up localized captions in the assembly's embedded resource table. When no non-empty text
 * exists, or the lookup throws, GetText returns the name it was asked for, so a caller can spot a
 * missing caption by comparing the result with that name.
 */
using System.Reflection;
using System.Resources;

namespace SeldeVan.Waf.ProductHistory.Ui.Common.Resources
{
	internal static class Texts
	{
		private static readonly ResourceManager Resources = new ResourceManager("SeldeVan.Waf.ProductHistory.Ui.Common.Resources.UiTexts", Assembly.GetExecutingAssembly());

		private const string ElectricalSystemPrefix = "strProductGenerationCode_";

		public static string GetElectricalSystemCaption(string companyCode, int electricalSystemId)
		{
			if (string.IsNullOrEmpty(companyCode))
			{
				return null;
			}

			var electricalSystemKey = companyCode + "_" + electricalSystemId;
			var text = GetText(electricalSystemKey, ElectricalSystemPrefix);

			// Example: code "AB" with id 5 gives key "AB_5" and resource name
			// "strProductGenerationCode_AB_5". If only "AB_5" comes back, the caption is treated
			// as absent and null is returned.
			return text != electricalSystemKey ? text : null;
		}

		private static string GetText(string textName, string textNamePrefix)
		{
			string result;
			try
			{
				result = Resources.GetString(textNamePrefix + textName);
				if (string.IsNullOrEmpty(result))
				{
					result = textName;
				}
			}
			catch
			{
				result = textName;
			}
			return result;
		}
	}
}

/*
 * Builds the settings object from a configuration section by reading the path attribute of each
 * direct serviceModule child element, in document order, into a string array.
 */
using System.Xml;
using System.Xml.XPath;
using System.Configuration;

namespace SeldeVan.TechTool2.WafServiceHost.Configuration
{
	public class ServiceHostConfigurationSectionHandler : IConfigurationSectionHandler
	{
		public object Create(object parent, object configContext, XmlNode section)
		{
			XPathNavigator nav = section.CreateNavigator();
			XPathNodeIterator iterator = nav.Select("./serviceModule");
			string[] serviceModules = new string[iterator.Count];
			ServiceHostConfigurationSettings settings;

			for (int i = 0; iterator.MoveNext(); i++)
			{
				// A serviceModule element without a path attribute yields an empty string, because
				// XPath string() of an empty node set is empty.
				serviceModules[i] = (string)iterator.Current.Evaluate("string(./@path)");

			}

			settings = new ServiceHostConfigurationSettings(serviceModules);

			return settings;
		}

	}
}

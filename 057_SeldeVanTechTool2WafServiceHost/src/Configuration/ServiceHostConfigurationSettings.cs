/*
 * Holds the configured service module strings and lazily loads one process-wide instance from the
 * serviceHostConfigurationSettings configuration section.
 */
using System.Configuration;

namespace SeldeVan.TechTool2.WafServiceHost.Configuration
{
	public class ServiceHostConfigurationSettings
	{
		private static ServiceHostConfigurationSettings m_CurrentSettings;

		private string[] m_ServiceModules;


		public ServiceHostConfigurationSettings(string[] serviceModules)
		{
			m_ServiceModules = serviceModules;
		}

		public static ServiceHostConfigurationSettings Current
		{
			get
			{
				// Only a non-null result stays cached, so if the section is missing, each access
				// queries it again.
				if (m_CurrentSettings == null) m_CurrentSettings = (ServiceHostConfigurationSettings)ConfigurationManager.GetSection("serviceHostConfigurationSettings");
				return m_CurrentSettings;
			}
		}

		public string[] ServiceModules
		{
			get { return m_ServiceModules; }
		}
	}
}

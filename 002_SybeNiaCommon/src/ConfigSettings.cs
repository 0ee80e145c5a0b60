/*
 * Reads string settings from the "SybeNia_ConfigSection" configuration section once, when the
 * class is first used. Each setting is looked up by the name of a Keys enum member, so a key and
 * its section entry must be spelled the same.
 */
using System;
using System.Reflection;
using System.Collections.Specialized;
using System.Configuration;

namespace SybeNia.Common
{
	public static class ConfigSettings
	{
		[Obfuscation(Exclude = true)]
		public enum Keys
		{
			WebServiceTimeout, 
			DatabaseInstance, 
			URL_SybeNia_Data_WelvolioCentral_AuthService, 
			ServiceUserName, 
		}
		static readonly NameValueCollection MSettings;
		
		static ConfigSettings()
		{
			MSettings = ConfigurationManager.GetSection("SybeNia_ConfigSection") as NameValueCollection;
		}
		/// <summary>
		/// Rejects values not defined in Keys before the name lookup. A key absent from the section
		/// yields null.
		/// </summary>
		public static string Get(Keys id)
		{
			if (!Enum.IsDefined(typeof(Keys), id))
			{
				throw new ArgumentException("Invalid enum value: " + id);
			}
			string Key = Enum.GetName(typeof(Keys), id);
			string returnValue = MSettings[Key];
			return returnValue;
		}
	}
}

/*
 * Finds an installed tool's uninstall entry in the local machine registry and can start its
 * uninstaller. TechToolExist reads a product key from a vendor registry value and places it in the
 * Uninstall subkey path. On 64-bit Windows 7 Professional, as reported by WMI, it uses the
 * Wow6432Node path instead. It returns a filled TechToolInfo, or null when the key, subkey or
 * uninstall string is missing. UninstallTechTool takes that uninstall string and runs it.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Management;
using Microsoft.Win32;

namespace SeldeVan.Installer.VersionCheck
{
	public static class Reg
	{
		public static TechToolInfo TechToolExist()
		{
			try
			{
				// The {0} placeholder is replaced with the product key.
				string uninstStandard = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{0}\";
				using (ManagementObjectSearcher search = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem"))
				using (ManagementObjectCollection results = search.Get())
				using (ManagementObject os = results.OfType<ManagementObject>().First())
				{
					var ver = os.GetPropertyValue("Caption").ToString().Trim();
					// Only this exact caption switches paths; every other edition keeps the
					// standard path.
					if (ver == "Microsoft Windows 7 Professional")
					{
						var arch = os.GetPropertyValue("OSArchitecture").ToString();
						if (arch == "64-bit")
							uninstStandard = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\{0}\";
					}
				}
				TechToolInfo toolinfo = new TechToolInfo();
				var productKey = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Torronix Information Technology\Torronix Tech Tool\", "ProductKey", null);
				if (productKey != null)
				{
					var keyPath = string.Format(uninstStandard, productKey);
					// An empty machine name opens the local hive.
					using (RegistryKey regkey = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, ""))
					using (RegistryKey key = regkey.OpenSubKey(keyPath))
					if (key != null)
					{
						toolinfo.DisplayName = (string)key.GetValue("DisplayName", "");
						toolinfo.DisplayVersion = (string)key.GetValue("DisplayVersion", "");
						toolinfo.InstallDate = (string)key.GetValue("InstallDate", "");
						toolinfo.InstallLocation = (string)key.GetValue("InstallLocation", "");
						toolinfo.UninstallString = (string)key.GetValue("UninstallString", "");

						if (toolinfo.UninstallString == "")
						{
							return null;
						}
						else
						{
							int start = toolinfo.UninstallString.ToUpper().IndexOf("C:");
							if (start >= 0)
								toolinfo.UninstallString = toolinfo.UninstallString.Substring(start);
							return toolinfo;
						}
					}
				}
				return null;
			}
			catch (Exception)
			{
				throw;
			}
		}

		public static bool UninstallTechTool(string uninstallString)
		{
			try
			{
				string[] tmpargs = uninstallString.Split('"');
				if (tmpargs.Length > 0)
				{
					if (tmpargs.Length == 1)
						Process.Start(tmpargs[0]);
					else
						Process.Start(tmpargs[0], tmpargs[1]);

					return true;
				}

				return false;
			}
			catch (Exception)
			{
				throw;
			}
		}
	}
}

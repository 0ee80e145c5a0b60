/*
 * Turns a string such as "$ApplicationData\Logs" into a real path. The name after "$" is mapped to
 * an Environment.SpecialFolder, or "$CurrentDirectory" to the calling assembly's folder. Anything
 * it can't map gives null.
 */
using System;
using System.IO;

namespace SeldeVan.Baf.Utility.Helpers
{
	public static class PathHelper
	{
		public static string GetFolderFromEnumString(string enumStringValue)
		{
			if (enumStringValue.Length == 0 ||  enumStringValue.Substring(0, 1) != "$")
			{
				return null;
			}

			if (enumStringValue.StartsWith("$CurrentDirectory",StringComparison.OrdinalIgnoreCase))
			{
				try
				{
					System.IO.FileInfo fileInfo = new System.IO.FileInfo(System.Reflection.Assembly.GetCallingAssembly().Location);
					// The remainder is appended as typed, so it needs its own leading backslash.
					// Any failure reading the assembly location gives null.
					return fileInfo.DirectoryName + enumStringValue.Substring("$CurrentDirectory".Length);
				}
				catch
				{
					return null;
				}
			}
			string mainSect = string.Empty;
			string subSect = string.Empty;

			if(enumStringValue.Contains("\\") == true)
			{
				// For "$ApplicationData\Logs", mainSect is "$ApplicationData" and subSect is
				// "\Logs". subSect keeps its backslash so that the plain concatenation below forms
				// a valid path.
				mainSect = enumStringValue.Split(new char[]{'\\'}, StringSplitOptions.RemoveEmptyEntries)[0];
				subSect = enumStringValue.Substring(mainSect.Length, enumStringValue.Length - mainSect.Length);
			}
			else
			{
				mainSect = enumStringValue;
			}
			// Enum.IsDefined compares names case-sensitively, so "$applicationdata" yields null
			// here. With no subfolder given, two fixed subfolder names are appended instead.
			if(Enum.IsDefined(typeof(Environment.SpecialFolder), mainSect.Substring(1)) == true)
			{
				string path = Environment.GetFolderPath(
					(Environment.SpecialFolder)Enum.Parse
					(typeof(Environment.SpecialFolder),
					mainSect.Substring(1)));

				if(subSect.Length > 0)
				{
					path += subSect;
				}
                else
                {
                    path = Path.Combine(path, "Tech Tool");
                    path = Path.Combine(path, "Baf");
                }
				return path;
			}
			return null;
		}

	}
}

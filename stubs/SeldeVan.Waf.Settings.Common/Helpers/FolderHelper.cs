/*
 * Stand-in for SeldeVan.Waf.Settings.Common.Helpers.FolderHelper (the maker's settings framework):
 * expands a folder setting. %Name% where Name is a System.Environment.SpecialFolder (for example
 * %CommonApplicationData%) becomes that folder's path; every other %VAR% is expanded from the
 * environment (unknown ones stay as written).
 */
using System;
using System.Text.RegularExpressions;

namespace SeldeVan.Waf.Settings.Common.Helpers
{
    public static class FolderHelper
    {
        private static readonly Regex Token = new Regex("%([^%]+)%");

        public static string ExpandEnvironmentVariables(string folder)
        {
            if (string.IsNullOrEmpty(folder))
            {
                return folder;
            }

            var withSpecialFolders = Token.Replace(folder, match =>
            {
                foreach (var name in Enum.GetNames(typeof(Environment.SpecialFolder)))
                {
                    if (string.Equals(name, match.Groups[1].Value, StringComparison.OrdinalIgnoreCase))
                    {
                        return Environment.GetFolderPath((Environment.SpecialFolder)Enum.Parse(typeof(Environment.SpecialFolder), name));
                    }
                }

                return match.Value;
            });

            return Environment.ExpandEnvironmentVariables(withSpecialFolders);
        }
    }
}

/*
 * Looks up localized UI text in the embedded UITexts resource table, where each kind of text is
 * stored under its own key prefix. Each lookup method joins its prefix to the caller's key and
 * asks the shared static ResourceManager for the string in the current UI culture. When the key is
 * absent or the lookup throws, the method returns a default value instead. The one-argument
 * overloads use an empty string as that default.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Windows;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.LegalInformation.Common
{
    public class TextHelper
    {
        /// <summary>
        /// Created once and shared by all lookups. The base name must match the embedded resource
        /// name; otherwise every lookup fails and returns its default.
        /// </summary>
        private static ResourceManager _Resources = new ResourceManager("SeldeVan.Waf.LegalInformation.Resources.UITexts", Assembly.GetExecutingAssembly());

        private static string _stringPrefix = "str";
        private static string _messagePrefix = "msg";
        private static string _functionPrefix = "fcn";
        private static string _labelPrefix = "lbl";		
        private static string _headerPrefix = "hdr";

        /// <summary>
        /// For example, key "Title" is looked up as "hdrTitle". A missing entry makes GetString
        /// return null, so the ?? operator yields defaultValue.
        /// </summary>
        public static string GetHeaderValueByKey(string key, string defaultValue)
        {

            // Any lookup failure, such as a missing resource set, is swallowed, so UI code always
            // gets a string to show.
            try
            {
                return _Resources.GetString(_headerPrefix + key) ?? defaultValue;
            }
            catch (Exception)
            {
                return defaultValue;
            }

        }

        public static string GetHeaderValueByKey(string key)
        {
            return GetHeaderValueByKey(key, string.Empty);
        }

        public static string GetStringValueByKey(string key, string defaultValue)
        {
            try
            {
                return _Resources.GetString(_stringPrefix + key) ?? defaultValue;
            }
            catch(Exception)
            {
                return defaultValue;
            }
        }

        public static string GetStringValueByKey(string key)
        {
            return GetStringValueByKey(key, string.Empty);
        }

        public static string GetMessageValueByKey(string key, string defaultValue)
        {
            try
            {
                return _Resources.GetString(_messagePrefix + key) ?? defaultValue;
            }
            catch (Exception)
            {
                return defaultValue;
            }

        }

        public static string GetMessageValueByKey(string key)
        {
            return GetMessageValueByKey(key, string.Empty);
        }

        public static string GetFunctionValueByKey(string key, string defaultValue)
        {
            try
            {
                return _Resources.GetString(_functionPrefix + key) ?? defaultValue;
            }
            catch (Exception)
            {
                return defaultValue;
            }

        }

        public static string GetFunctionValueByKey(string key)
        {
            return GetFunctionValueByKey(key, string.Empty);
        }

        public static string GetLabelValueByKey(string key, string defaultValue)
        {
            try
            {
                return _Resources.GetString(_labelPrefix + key) ?? defaultValue;
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public static string GetLabelValueByKey(string key)
        {
            return GetLabelValueByKey(key, string.Empty);
        }
    }
}

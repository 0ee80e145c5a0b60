namespace SeldeVan.Baf.Utility.Helpers
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using SeldeVan.Baf.Utility.Tracing;

    /// <summary>
    /// Defines Helper methods for String operations
    /// </summary>
    public sealed class StringHelper
    {
        /// <summary>
        /// Prevents a default instance of the <see cref="StringHelper"/> class from being created.
        /// </summary>
        private StringHelper()
        {
        }

        /// <summary>
        /// Replaces null with default
        /// </summary>
        /// <param name="value">Value to process</param>
        /// <param name="defaultValue">Default value to use in case there is a null</param>
        /// <returns>Result</returns>
        public static string ReplaceNullWithDefault(string value, string defaultValue)
        {
            if (value == null)
            {
                value = defaultValue;
            }
            return value;
        }

        /// <summary>
        /// Replaces empty string with default
        /// </summary>
        /// <param name="value">Value to process</param>
        /// <param name="defaultValue">Default value to use in case there is a null or empty string</param>
        /// <returns>Result</returns>
        public static string ReplaceEmptyWithDefault(string value, string defaultValue)
        {
            if (StringHelper.IsNullOrEmpty(value))
            {
                value = defaultValue;
            }
            return value;
        }

        /// <summary>
        /// Replaces the find with replacement.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <param name="find">The find.</param>
        /// <param name="replacement">The replacement.</param>
        /// <returns></returns>
        public static string Replace(string expression, string find, string replacement)
        {
            if (StringHelper.IsNullOrEmpty(expression))
            {
                return expression;
            }
            if (StringHelper.IsNullOrEmpty(find))
            {
                return expression;
            }
            return expression.Replace(find, replacement);
        }

        /// <summary>
        /// Determines whether the value is null or empty.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsNullOrEmpty(string value)
        {
            if ((value == null) || (value.Length <= 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Determines whether [is in delimited string] [the specified expression].
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <param name="find">The find.</param>
        /// <param name="separator">The separator.</param>
        /// <returns>
        /// 	<c>true</c> if [is in delimited string] [the specified expression]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsInDelimitedString(string expression, string find, char separator)
        {
            return StringHelper.IsInDelimitedString(expression, find, new string(separator, 1));
        }

        /// <summary>
        /// Determines whether [is in delimited string] [the specified expression].
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <param name="find">The find.</param>
        /// <param name="separator">The separator.</param>
        /// <returns>
        /// 	<c>true</c> if [is in delimited string] [the specified expression]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsInDelimitedString(string expression, string find, string separator)
        {
            return StringHelper.IsInDelimitedString(expression, find, separator, null);
        }

        /// <summary>
        /// Determines whether [is in delimited string] [the specified expression].
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <param name="find">The find.</param>
        /// <param name="separator">The separator.</param>
        /// <param name="ignore">The ignore.</param>
        /// <returns>
        /// 	<c>true</c> if [is in delimited string] [the specified expression]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsInDelimitedString(string expression, string find, string separator, string[] ignore)
        {
            if (StringHelper.IsNullOrEmpty(expression) || StringHelper.IsNullOrEmpty(find) || StringHelper.IsNullOrEmpty(separator))
            {
                return false;
            }

            if (ignore != null)
            {
                if (ignore.Length >= 1)
                {
                    for (int i = 0; i < ignore.Length; i++)
                    {
                        expression = StringHelper.Replace(expression, ignore[i], null);
                    }
                }
            }

            expression = separator + expression + separator;

            if (expression.IndexOf(separator + find + separator) >= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Expands the string.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public static string ExpandString(string value)
        {
            string returnValue = value;

            try
            {
                returnValue =
                    StringHelper.Replace(returnValue, "%InstallPath%", IoHelper.RemoveTrailingDirectorySeparatorChar(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location)));
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }

            try
            {
                returnValue =
                    StringHelper.Replace(returnValue,
                                         "%ProgramName%", Path.GetFileName(Assembly.GetEntryAssembly().Location));
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }

            try
            {
                returnValue =
                    StringHelper.Replace(returnValue, "%Temp%",
                                         IoHelper.RemoveTrailingDirectorySeparatorChar(Path.GetTempPath()));
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }

            try
            {
                returnValue =
                    StringHelper.Replace(returnValue, "%AppData%",
                                         IoHelper.RemoveTrailingDirectorySeparatorChar(
                                                 Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)));
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }

            try
            {
                returnValue =
                    StringHelper.Replace(returnValue, "%SystemRoot%",
                                         IoHelper.RemoveTrailingDirectorySeparatorChar(
                                                 new DirectoryInfo(Environment.SystemDirectory).Parent.FullName));
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }

            try
            {
                returnValue =
                    StringHelper.Replace(returnValue, "%SystemSystem%",
                                         IoHelper.RemoveTrailingDirectorySeparatorChar(Environment.SystemDirectory));
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }

            try
            {
                returnValue =
                    StringHelper.Replace(returnValue, "%Personal%",
                                         IoHelper.RemoveTrailingDirectorySeparatorChar(
                                                 Environment.GetFolderPath(Environment.SpecialFolder.Personal)));
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }

            try
            {
                returnValue =
                    StringHelper.Replace(returnValue, "%DirectorySeparatorChar%",
                                         StringHelper.CString(Path.DirectorySeparatorChar));
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }

            try
            {
                returnValue =
                    StringHelper.Replace(returnValue, "%UserDomainName%", Environment.UserDomainName);
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }

            try
            {
                returnValue =
                    StringHelper.Replace(returnValue, "%UserName%", Environment.UserName);
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }

            try
            {
                returnValue =
                    StringHelper.Replace(returnValue, "%MachineName%", Environment.MachineName);
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }

            return returnValue;
        }

        /// <summary>
        /// Returns a string for a given Character
        /// </summary>
        /// <param name="aChar">Character value</param>
        /// <returns>String equivalent of a character</returns>
        public static string CString(char aChar)
        {
            return new string(aChar, 1);
        }

        /// <summary>
        /// Returns the length of the string
        /// </summary>
        /// <param name="value">String value</param>
        /// <returns>0 if the string is null or empty else the Length of the string</returns>
        public static int GetLength(string value)
        {
            if (StringHelper.IsNullOrEmpty(value))
            {
                return 0;
            }
            else
            {
                return value.Length;
            }
        }
    }
}

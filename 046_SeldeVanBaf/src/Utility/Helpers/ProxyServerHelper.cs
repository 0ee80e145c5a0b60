namespace SeldeVan.Baf.Utility.Helpers
{
    using System;
    using System.Net;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;
    using SeldeVan.Baf.Utility.Tracing;

    /// <summary>
    /// ProxyServerHelper 
    /// </summary>
    public class ProxyServerHelper
    {
        /// <summary>
        /// Configuration file described by the AuthenticationSettings structure.
        /// </summary>
        private const string ProxySettingsFilename = @"%CommonApplicationData%\Tech Tool\Settings\ProxyAuthentication.xml";

        /// <summary>
        /// Prevents a default instance of the <see cref="ProxyServerHelper"/> class from being created.
        /// </summary>
        private ProxyServerHelper()
        {
        }

        /// <summary>
        /// Returns the current proxy server
        /// </summary>
        /// <param name="targetUrl">Target URL to access over the network</param>
        /// <returns>Current proxy server</returns>
        public static IWebProxy GetProxy(string targetUrl)
        {
            IWebProxy proxy = WebRequest.GetSystemWebProxy();
            if (proxy != null)
            {
                string path = ExpandEnvironmentVariables(ProxySettingsFilename);

                try
                {
                    if (File.Exists(path))
                    {
                        using (XmlReader reader = new XmlTextReader(path) { DtdProcessing = DtdProcessing.Prohibit })
                        {
                            XmlSerializer serializer = new XmlSerializer(typeof(AuthenticationSettings));
                            AuthenticationSettings authentication = serializer.Deserialize(reader) as AuthenticationSettings;
                            if ((authentication != null) && authentication.IsAuthenticationRequired())
                            {
                                string username = Decrypt(authentication.Username);
                                string password = Decrypt(authentication.Password);
                                proxy.Credentials = new NetworkCredential(username, password);
                            }
                        }
                    }
                }
                catch (InvalidOperationException ex)
                {
                    Tracer.TraceException(ex, "Removing the file " + path + " since it has an incorrect format.");
                    try
                    {
                        File.Delete(path);
                    }
                    catch (Exception e)
                    {
                        Tracer.TraceException(e);
                    }
                }
                catch (FormatException ex)
                {
                    Tracer.TraceException(ex);
                }
            }
            return proxy;
        }

        /// <summary>
        /// Expands environment variables 
        /// </summary>
        /// <param name="path">Input may have %ApplicationData% or %CommonApplicationData% or what ever</param>
        /// <returns>Returns the path with any Environment variables expanded</returns>
        private static string ExpandEnvironmentVariables(string path)
        {
            if (path == null)
            {
                // Replicate exception behavior in code internals
                throw new ArgumentNullException("path");
            }

            path = Environment.ExpandEnvironmentVariables(path);

            // Expand some special folders (well maybe they are special, but they are also just folders
            Environment.SpecialFolder[] specialFolders = { Environment.SpecialFolder.CommonApplicationData };

            foreach (Environment.SpecialFolder specialFolder in specialFolders)
            {
                path = path.Replace(string.Format("%{0}%", specialFolder), Environment.GetFolderPath(specialFolder));
            }

            return path;
        }

        /// <summary>
        /// Decrypts the specified text.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns></returns>
        public static string Decrypt(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                return System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(text));
            }

            return text;
        }

        /// <summary>
        /// Authentication Settings used for proxy server.
        /// </summary>
        public class AuthenticationSettings
        {
            /// <summary>
            /// Gets or sets a value indicating whether this is enabled.
            /// </summary>
            /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
            public bool IsEnabled { get; set; }

            /// <summary>
            /// Gets or sets the username.
            /// </summary>
            /// <value>The username.</value>
            public string Username { get; set; }

            /// <summary>
            /// Gets or sets the password.
            /// </summary>
            /// <value>The password.</value>
            public string Password { get; set; }

            /// <summary>
            /// Tells whether we need to do Authentication for the proxy server.
            /// </summary>
            /// <returns>
            /// True if we need to do Authentication for the proxy server else false.
            /// </returns>
            public bool IsAuthenticationRequired()
            {
                return this.IsEnabled && 
                        !string.IsNullOrEmpty(this.Username) &&
                        !string.IsNullOrEmpty(this.Password);
            }
        }
    }
}

/*
 * Starts an executable named at the start of a command string, optionally under another user
 * account. Execute finds the first ".exe" in the string, takes the text up to and including it as
 * the program path and the trimmed rest as arguments, then returns the started Process. It returns
 * null when no ".exe" follows position 0. When a user id is given, GetPassword builds that
 * account's password from the id.
 */
namespace SeldeVan.Baf.Utility.Helpers
{
    using System;
    using System.Diagnostics;
    using System.Security;
    using System.Security.Permissions;

	/// <summary>
    /// Provides methods for Executing a process.
    /// </summary>
    public static class ExecuteProcessHelper
	{
        /// <summary>
        /// Executes the specified URI.
        /// </summary>
        /// <param name="uri">The URI.</param>
        /// <param name="userId">The user id.</param>
        /// <param name="windowStyle">The window style.</param>
        /// <returns></returns>
        public static Process Execute(string uri, string userId, ProcessWindowStyle? windowStyle)
        {
            string helpProcessPath = "";
            string arguments = "";
            // ToLower only affects the search; the Substring calls slice the original uri, so
            // casing is kept. Example: "C:\Tools\App.EXE /q" gives p = 12, then 16, path
            // "C:\Tools\App.EXE", arguments "/q".
            int p = uri.ToLower().IndexOf(".exe");
            // Using p > 0 means a uri that starts with ".exe" has no program name and yields null.
            if (p > 0)
            {
                p = p + 4;
                helpProcessPath = uri.Substring(0, p);

                if (p < uri.Length)
                {
                    arguments = uri.Substring(p, uri.Length - p).Trim();
                }
                ProcessStartInfo psi = new ProcessStartInfo(helpProcessPath);
                if (windowStyle.HasValue)
                {
                    psi.WindowStyle = windowStyle.Value;
                }
                
                if (arguments.Length > 0)
                {
                    psi.Arguments = arguments;
                }
                if (!string.IsNullOrEmpty(userId))
                {
                    psi.UserName = userId;
                    psi.Password = GetPassword(userId);
                    // Process.Start rejects a UserName when UseShellExecute is true, so it is
                    // turned off here.
                    psi.UseShellExecute = false;
                    psi.LoadUserProfile = false;
                }
                return System.Diagnostics.Process.Start(psi);
            }
            else
            {
                return null;
            }

        }
        
        /// <summary>
        /// Gets the password.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <returns></returns>
        private static SecureString GetPassword(string user)
        {
            // The result is the id, then a fixed text, then the id's length in decimal; for id
            // "svc" it ends in "3".
            string password = user + "<PASSWORD_SALT>" + user.Length.ToString();
            SecureString sString = new SecureString();
            foreach (char c in password)
            {
                sString.AppendChar(c);
            }
            return sString; 
        }
	}
}

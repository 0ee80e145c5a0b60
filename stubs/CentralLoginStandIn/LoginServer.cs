// Stand-in for the central login server that the security service (042's CookieDownloadService) gets each cookie
// domain's sign-in cookie from, and for the central user services' password change (046's UserServices26 SOAP
// client), which can't be had here: an HTTP listener on 127.0.0.1 serving the users of its data file.
// - <domain>/login: Basic authentication with the user's static password; <domain>/otp: with one of the user's
//   one-time passwords (a code is good for a minute from its first use, so that one sign-in reaches every domain,
//   and never after). Either hands out a session cookie LoginSession (with pwexpiredate when the user's password
//   has an expiry date). A request carrying a live session cookie gets a new one in its place (refresh). Anything
//   else, an expired password included, is refused: 401 with a Basic challenge.
// - <domain>/public: a page that needs no sign-in.
// - *.asmx: the SOAP changePasswordRequest; the password is changed (and written to the data file) when the current
//   one is right and the new one differs from it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace CentralLoginStandIn
{
    public class LoginServer : IDisposable
    {
        private const string CookieName = "LoginSession";
        private const string TypesNamespace = "urn:torronix:names:UserAdm:Services:Types:2:6";
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly TimeSpan OneTimePasswordWindow = TimeSpan.FromMinutes(1);

        private readonly string usersFile;
        private readonly XDocument users;
        private readonly TimeSpan sessionLifetime;
        private readonly Dictionary<string, KeyValuePair<string, DateTime>> sessions = new Dictionary<string, KeyValuePair<string, DateTime>>();
        private readonly Dictionary<string, DateTime> usedCodes = new Dictionary<string, DateTime>();
        private readonly HttpListener listener = new HttpListener();
        private readonly object locker = new object();
        private int sessionCount;

        public LoginServer(string usersFile, string prefix)
        {
            this.usersFile = usersFile;
            users = XDocument.Load(usersFile);
            sessionLifetime = TimeSpan.FromMinutes((double?)users.Root.Attribute("SessionMinutes") ?? 30);
            listener.Prefixes.Add(prefix.EndsWith("/") ? prefix : prefix + "/");
        }

        public void Start()
        {
            listener.Start();
            new Thread(Listen) { IsBackground = true, Name = "CentralLoginStandIn" }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath.TrimEnd('/');
            string last = path.Substring(path.LastIndexOf('/') + 1);
            try
            {
                lock (locker)
                {
                    if (path.EndsWith(".asmx", StringComparison.OrdinalIgnoreCase))
                    {
                        ChangePassword(context);
                    }
                    else if (last == "login" || last == "otp")
                    {
                        SignIn(context, last == "otp");
                    }
                    else if (last == "public")
                    {
                        Write(context, 200, "text/plain", "Public page of " + path);
                    }
                    else
                    {
                        Write(context, 404, "text/plain", "Not found: " + path);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("{0}: {1}", path, ex.Message);
                context.Response.StatusCode = 500;
            }
            finally
            {
                context.Response.Close();
            }
        }

        private void SignIn(HttpListenerContext context, bool oneTime)
        {
            DateTime now = DateTime.UtcNow;
            foreach (string ended in sessions.Where(s => s.Value.Value <= now).Select(s => s.Key).ToList())
            {
                sessions.Remove(ended);
            }

            Cookie presented = context.Request.Cookies[CookieName];
            KeyValuePair<string, DateTime> session;
            XElement user = null;
            string userId;
            if (presented != null && sessions.TryGetValue(presented.Value, out session))
            {
                sessions.Remove(presented.Value);
                userId = session.Key;
            }
            else if ((user = Authenticate(context.Request.Headers["Authorization"], oneTime, now)) != null)
            {
                userId = (string)user.Attribute("Id");
            }
            else
            {
                context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"Central login\"");
                Write(context, 401, "text/plain", "Sign-in refused.");
                return;
            }

            string token = string.Format("{0}-{1}", ++sessionCount, Guid.NewGuid().ToString("N"));
            sessions[token] = new KeyValuePair<string, DateTime>(userId, now + sessionLifetime);
            context.Response.AppendHeader("Set-Cookie", CookieName + "=" + token + "; path=/");
            DateTime? expires = user == null ? null : (DateTime?)user.Attribute("PasswordExpires");
            if (expires.HasValue)
            {
                context.Response.AppendHeader("Set-Cookie", "pwexpiredate="
                    + expires.Value.ToUniversalTime().ToString("yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture) + "; path=/");
            }
            Console.WriteLine("{0} {1} of {2}", user == null ? "Refreshed" : "Signed in", context.Request.Url.AbsolutePath, userId);
            Write(context, 200, "text/plain", "Signed in as " + userId);
        }

        /// <summary>The user whose Basic credentials the header carries, if they are right and the password not expired.</summary>
        private XElement Authenticate(string authorization, bool oneTime, DateTime now)
        {
            if (authorization == null || !authorization.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            string[] credentials = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6).Trim())).Split(new[] { ':' }, 2);
            XElement user = FindUser(credentials[0]);
            DateTime? expires = user == null ? null : (DateTime?)user.Attribute("PasswordExpires");
            if (user == null || credentials.Length < 2 || (expires.HasValue && expires.Value.ToUniversalTime() <= now))
            {
                return null;
            }

            string password = credentials[1];
            if (!oneTime)
            {
                return (string)user.Attribute("Password") == password ? user : null;
            }

            string[] codes = ((string)user.Attribute("OneTimePasswords") ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string key = (string)user.Attribute("Id") + "\n" + password;
            DateTime firstUse;
            if (!codes.Contains(password) || (usedCodes.TryGetValue(key, out firstUse) && now - firstUse >= OneTimePasswordWindow))
            {
                return null;
            }
            if (!usedCodes.ContainsKey(key))
            {
                usedCodes[key] = now;
            }
            return user;
        }

        private void ChangePassword(HttpListenerContext context)
        {
            XElement call = XDocument.Load(context.Request.InputStream).Descendants().First(e => e.Name.LocalName == "changePasswordRequest");
            Func<string, string> value = name => call.Elements().Where(e => e.Name.LocalName == name).Select(e => e.Value).FirstOrDefault();
            string userId = value("uid");
            string current = value("currentPassword");
            string changed = value("password");

            XElement user = FindUser(userId);
            string failure = user == null ? "Unknown user " + userId + "."
                : (string)user.Attribute("Password") != current ? "The current password is wrong."
                : string.IsNullOrEmpty(changed) || changed == current ? "The new password must differ from the current one."
                : null;
            if (failure == null)
            {
                user.SetAttributeValue("Password", changed);
                users.Save(usersFile);
            }
            Console.WriteLine("Password of {0}: {1}", userId, failure ?? "changed");

            XNamespace types = TypesNamespace;
            XNamespace soap = SoapNamespace;
            var answer = new XElement(types + "changePasswordResponse", new XAttribute("status", failure == null ? "success" : "failure"));
            if (failure != null)
            {
                answer.Add(new XAttribute("error", "customError"), new XElement(types + "errorMessage", failure));
            }
            Write(context, 200, "text/xml; charset=utf-8", new XDeclaration("1.0", "utf-8", null)
                + new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", SoapNamespace), new XElement(soap + "Body", answer)).ToString());
        }

        private XElement FindUser(string userId)
        {
            return users.Root.Elements("User").FirstOrDefault(u => string.Equals((string)u.Attribute("Id"), userId, StringComparison.OrdinalIgnoreCase));
        }

        private static void Write(HttpListenerContext context, int status, string contentType, string text)
        {
            byte[] body = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
        }
    }
}

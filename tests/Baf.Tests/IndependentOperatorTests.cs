using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using SeldeVan.IndependentOperator.Uservalidation;
using SeldeVan.Waf.Utility.Shared.Exceptions;
using SeldeVan.Waf.Utility.Shared.IndependentOperatorUserValidation;
using Xunit;

namespace Baf.Tests
{
    public class IndependentOperatorTests
    {
        /// <summary>
        /// The user-validation service at the Url of the test config: user ids by e-mail, and the ip check.
        /// </summary>
        private static Task Serve(HttpListener listener, List<string> requests, int count)
        {
            return Task.Run(() =>
            {
                var users = new Dictionary<string, string> { { "ann@example.com", "U123" } };
                for (int i = 0; i < count; i++)
                {
                    HttpListenerContext context = listener.GetContext();
                    string path = context.Request.RawUrl;
                    requests.Add(path);
                    string[] parts = path.Split('/');
                    // /IndependentOperator/Get/{email or "ipcheck"}/{"excludeIpCheck" or user id}/{uid}
                    string json;
                    if (parts[5] != "RMI42")
                        json = "{\"Id\":null,\"ErrorMessage\":\"Validation error\",\"Error\":true}";
                    else if (parts[3] == "ipcheck")
                        json = "{\"Id\":null,\"ErrorMessage\":\"IP-address not allowed\",\"Error\":true}";
                    else if (users.TryGetValue(Uri.UnescapeDataString(parts[3]), out string id))
                        json = "{\"Id\":\"" + id + "\",\"ErrorMessage\":null,\"Error\":false}";
                    else
                        json = "{\"Id\":null,\"ErrorMessage\":\"User not found\",\"Error\":true}";
                    byte[] body = Encoding.UTF8.GetBytes(json);
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });
        }

        /// <summary>Sets Url and Uid as a host's config does (Mono reads library settings from the entry program's config only).</summary>
        private static void Configure(string url, string uid)
        {
            var settings = (ApplicationSettingsBase)typeof(IndependentOperatorServiceManager).Assembly
                .GetType("SeldeVan.IndependentOperator.Uservalidation.Properties.Settings")
                .GetProperty("Default").GetValue(null);
            settings["Url"] = url;
            settings["Uid"] = uid;
        }

        [Fact]
        public void EmailToWSSUserId_LooksTheUserUpAtTheConfiguredService()
        {
            Configure("http://127.0.0.1:18892/IndependentOperator/", "RMI42");
            var requests = new List<string>();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:18892/IndependentOperator/");
                listener.Start();
                Task server = Serve(listener, requests, 3);

                IIndependentOperatorServiceManager manager = new IndependentOperatorServiceManager();
                Assert.Equal("U123", manager.EmailToWSSUserId("ann@example.com"));
                Assert.Throws<UserNotFoundException>(() => manager.EmailToWSSUserId("bob@example.com"));
                Assert.False(new IndependentOperatorServiceManager().IPVerification("U123"));

                Assert.True(server.Wait(TimeSpan.FromSeconds(10)));
                Assert.Equal("/IndependentOperator/Get/ann%40example.com/excludeIpCheck/RMI42", requests[0]);
                Assert.Equal("/IndependentOperator/Get/ipcheck/U123/RMI42", requests[2]);
            }
        }

        [Fact]
        public void EmailToWSSUserId_InvalidAddress_ThrowsWithoutAsking()
        {
            var manager = new IndependentOperatorServiceManager();

            Assert.Throws<EmailVerificationException>(() => manager.EmailToWSSUserId("not-an-address"));
            Assert.Throws<EmailVerificationException>(() => manager.EmailToWSSUserId("ann smith@example.com"));
            Assert.False(manager.IsValidEmail(""));
            Assert.True(manager.IsValidEmail("ann@b\u00fccher.example"));
        }
    }
}

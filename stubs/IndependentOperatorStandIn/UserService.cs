// Stand-in for the independent operator user service's REST calls as 048 sends them: GET {prefix}Get/{email}/
// excludeIpCheck/{rmiId} maps an e-mail to its user id, GET {prefix}Get/ipcheck/{userId}/{rmiId} checks the caller's
// address for that user. Answers are JSON {"Id", "ErrorMessage", "Error"} with the service's error messages (unknown
// RMI id: "Validation error", malformed e-mail: "Not vaild email Id address", unknown e-mail or user: "User not
// found", caller address not listed: "IP-address not allowed"), computed from the data file.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Threading;
using System.Xml.Linq;

namespace IndependentOperatorStandIn
{
    public sealed class UserService : IDisposable
    {
        private readonly XElement data;
        private readonly HttpListener listener = new HttpListener();

        public UserService(string prefix, string dataFile)
        {
            data = XDocument.Load(dataFile).Root;
            listener.Prefixes.Add(prefix.EndsWith("/") ? prefix : prefix + "/");
        }

        public void Start()
        {
            listener.Start();
            new Thread(Listen) { IsBackground = true, Name = "IndependentOperatorStandIn" }.Start();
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
            var segments = context.Request.Url.AbsolutePath.Split('/').Select(Uri.UnescapeDataString).ToArray();
            int get = Array.LastIndexOf(segments, "Get");
            Answer answer;
            if (context.Request.HttpMethod != "GET" || get < 0 || segments.Length != get + 4)
            {
                context.Response.StatusCode = 404;
                answer = Failed("Unknown request");
            }
            else
            {
                answer = Answer(segments[get + 1], segments[get + 2], segments[get + 3], context.Request.RemoteEndPoint.Address);
            }

            var stream = new MemoryStream();
            new DataContractJsonSerializer(typeof(Answer)).WriteObject(stream, answer);
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = stream.Length;
            context.Response.OutputStream.Write(stream.ToArray(), 0, (int)stream.Length);
            context.Response.Close();
        }

        private Answer Answer(string first, string second, string rmiId, IPAddress caller)
        {
            if (!data.Elements("Application").Any(a => string.Equals((string)a.Attribute("RmiId"), rmiId, StringComparison.OrdinalIgnoreCase)))
            {
                return Failed("Validation error");
            }

            XElement user;
            if (first == "ipcheck")
            {
                user = data.Elements("User").FirstOrDefault(u => (string)u.Attribute("Id") == second);
            }
            else
            {
                if (first.IndexOf('@') <= 0 || first.IndexOf('@') == first.Length - 1)
                {
                    return Failed("Not vaild email Id address");
                }
                user = data.Elements("User").FirstOrDefault(u => string.Equals((string)u.Attribute("Email"), first, StringComparison.OrdinalIgnoreCase));
            }

            if (user == null)
            {
                return Failed("User not found");
            }
            if (second != "excludeIpCheck" && !data.Elements("Address").Any(a => IPAddress.Parse(a.Value.Trim()).Equals(caller)))
            {
                return Failed("IP-address not allowed");
            }
            return new Answer { Id = (string)user.Attribute("Id") };
        }

        private static Answer Failed(string message)
        {
            return new Answer { ErrorMessage = message, Error = true };
        }
    }

    [DataContract(Name = "IndependentOperatorLoginResponse")]
    public sealed class Answer
    {
        [DataMember]
        public string Id { get; set; }
        [DataMember]
        public string ErrorMessage { get; set; }
        [DataMember]
        public bool Error { get; set; }
    }
}

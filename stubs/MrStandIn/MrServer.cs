// Stand-in for the MR system's control port (a separate program on the workshop PC): it takes <mr_request> documents
// over TCP on 127.0.0.1 and answers each with an <xmlresponse>, looking the fault code up in its PARK database file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace MrStandIn
{
    public sealed class MrServer : IDisposable
    {
        private const string RequestEnd = "</mr_request>";
        private readonly XElement parkDb;
        private readonly TcpListener listener;
        private readonly List<TcpClient> clients = new List<TcpClient>();

        public MrServer(string parkDbFile, int port)
        {
            parkDb = XDocument.Load(parkDbFile).Root;
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Stop();
            lock (clients)
            {
                clients.ForEach(c => c.Close());
            }
        }

        /// <summary>The answer to one request document.</summary>
        public string Answer(string request)
        {
            XElement mrRequest;
            try
            {
                mrRequest = XElement.Parse(request);
            }
            catch (Exception ex)
            {
                return Error("E1", "Invalid request: " + ex.Message);
            }

            string scope = (string)mrRequest.Attribute("scope") ?? string.Empty;
            string chassis = ((string)mrRequest.Element("chassis_id") ?? string.Empty).Trim();
            XElement id = mrRequest.Element("id");
            string idType = id == null ? null : (string)id.Attribute("type");
            string idValue = id == null ? null : id.Value.Trim();
            string mid = ((string)mrRequest.Element("mid") ?? string.Empty).Trim();
            string fmi = ((string)mrRequest.Element("fmi") ?? string.Empty).Trim();
            string lang = ((string)mrRequest.Element("lang") ?? string.Empty).Trim();

            if (chassis.Length == 0)
            {
                return Error("E2", "No chassis id in the request.");
            }
            if (scope == "LaunchRD")
            {
                return "<xmlresponse><ok /></xmlresponse>";
            }

            string document = scope == "ServiceInformation" ? "ServiceInformation" : scope == "DrmManual" ? "Manual" : null;
            if (document == null)
            {
                return Error("E3", "Unknown scope '" + scope + "'.");
            }

            XElement faultCode = parkDb.Elements("FaultCode").FirstOrDefault(f =>
                string.Equals((string)f.Attribute("Type"), idType, StringComparison.OrdinalIgnoreCase)
                && (string)f.Attribute("Id") == idValue
                && (string)f.Attribute("Fmi") == fmi
                && (f.Attribute("Mid") == null || (string)f.Attribute("Mid") == mid));
            List<XElement> documents = faultCode == null ? new List<XElement>() : faultCode.Elements(document).ToList();
            XElement link = documents.FirstOrDefault(d => string.Equals((string)d.Attribute("Lang"), lang, StringComparison.OrdinalIgnoreCase))
                ?? documents.FirstOrDefault(d => string.Equals((string)d.Attribute("Lang"), "EN", StringComparison.OrdinalIgnoreCase));
            if (link == null)
            {
                return Error("F1", string.Format("No {0} for {1} {2} FMI {3} (chassis {4}).", document, idType, idValue, fmi, chassis));
            }
            return "<xmlresponse><ok /><result>" + SecurityElement.Escape((string)link.Attribute("Link")) + "</result></xmlresponse>";
        }

        private static string Error(string code, string message)
        {
            return "<xmlresponse><ok val=\"false\"><errcode>" + code + "</errcode><errmsg>" + SecurityElement.Escape(message)
                + "</errmsg></ok></xmlresponse>";
        }

        private void Accept()
        {
            for (;;)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                lock (clients)
                {
                    clients.Add(client);
                }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        /// <summary>The client keeps its connection between requests and sends each request without a terminator: a
        /// request is complete when its closing tag has arrived.</summary>
        private void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    var received = new StringBuilder();
                    var buffer = new byte[4096];
                    int read;
                    while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        received.Append(Encoding.UTF8.GetString(buffer, 0, read));
                        string text = received.ToString();
                        int end;
                        while ((end = text.IndexOf(RequestEnd, StringComparison.Ordinal)) >= 0)
                        {
                            string request = text.Substring(0, end + RequestEnd.Length);
                            text = text.Substring(end + RequestEnd.Length);
                            byte[] answer = Encoding.UTF8.GetBytes(Answer(request));
                            stream.Write(answer, 0, answer.Length);
                        }
                        received.Clear().Append(text);
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }
    }
}

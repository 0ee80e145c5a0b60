using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;
using SeldeVan.Sws.WebServices;
using Xunit;

namespace ThirdParty.Tests
{
	public class SwsClientProtocolTests
	{
		[WebServiceBinding(Name = "PingBinding", Namespace = "urn:test")]
		public class PingClient : SwsClientProtocol
		{
			[SoapDocumentMethod("urn:test/Ping", RequestNamespace = "urn:test", ResponseNamespace = "urn:test",
				Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
			public string Ping(string text)
			{
				return (string)Invoke("Ping", new object[] { text })[0];
			}
		}

		[Fact]
		public void Call_SendsUsernameTokenInSecurityHeader_WithoutTimestamp()
		{
			int port = FreePort();
			string prefix = "http://127.0.0.1:" + port + "/";
			using (HttpListener listener = new HttpListener())
			{
				listener.Prefixes.Add(prefix);
				listener.Start();
				Task<string> server = Task.Run(() =>
				{
					HttpListenerContext context = listener.GetContext();
					string request = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
					byte[] reply = Encoding.UTF8.GetBytes(
						"<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
						"<PingResponse xmlns=\"urn:test\"><PingResult>pong</PingResult></PingResponse></soap:Body></soap:Envelope>");
					context.Response.ContentType = "text/xml; charset=utf-8";
					context.Response.OutputStream.Write(reply, 0, reply.Length);
					context.Response.Close();
					return request;
				});

				SwsSecurity.SetUserCredentials("user1", "secret");
				PingClient client = new PingClient { Url = prefix + "ping" };

				Assert.Equal("pong", client.Ping("ping"));

				XmlDocument sent = new XmlDocument();
				sent.LoadXml(server.Result);
				XmlNamespaceManager ns = new XmlNamespaceManager(sent.NameTable);
				ns.AddNamespace("s", "http://schemas.xmlsoap.org/soap/envelope/");
				ns.AddNamespace("wsse", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
				ns.AddNamespace("t", "urn:test");
				Assert.Equal("user1", sent.SelectSingleNode("/s:Envelope/s:Header/wsse:Security/wsse:UsernameToken/wsse:Username", ns).InnerText);
				Assert.Equal("secret", sent.SelectSingleNode("//wsse:UsernameToken/wsse:Password", ns).InnerText);
				Assert.Null(sent.SelectSingleNode("//*[local-name()='Timestamp']"));
				Assert.Equal("ping", sent.SelectSingleNode("/s:Envelope/s:Body/t:Ping/t:text", ns).InnerText);
			}
		}

		private static int FreePort()
		{
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return port;
		}
	}
}

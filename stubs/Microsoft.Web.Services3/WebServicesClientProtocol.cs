// Stand-in for Microsoft.Web.Services3 (WSE 3.0): WebServicesClientProtocol, a SoapHttpClientProtocol that runs the
// client output filters of its Policy over each outgoing SOAP envelope before it is sent.
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;
using Microsoft.Web.Services3.Design;

namespace Microsoft.Web.Services3
{
	public class WebServicesClientProtocol : SoapHttpClientProtocol
	{
		private Policy policy;

		public void SetPolicy(Policy policy)
		{
			this.policy = policy;
		}

		public Policy GetPolicy()
		{
			return policy;
		}

		protected override XmlWriter GetWriterForMessage(SoapClientMessage message, int bufferSize)
		{
			if (policy == null)
			{
				return base.GetWriterForMessage(message, bufferSize);
			}

			List<SoapFilter> filters = new List<SoapFilter>();
			FilterCreationContext context = new FilterCreationContext();
			foreach (PolicyAssertion assertion in policy.Assertions)
			{
				SoapFilter filter = assertion.CreateClientOutputFilter(context);
				if (filter != null)
				{
					filters.Add(filter);
				}
			}

			return new OutputPipelineWriter(message.Stream, RequestEncoding ?? new UTF8Encoding(false), filters);
		}

		/// <summary>
		/// Buffers the envelope the serializer writes; once it is complete, loads it, runs the filters and writes the
		/// result to the request stream.
		/// </summary>
		private sealed class OutputPipelineWriter : XmlTextWriter
		{
			private readonly MemoryStream buffer;
			private readonly Stream target;
			private readonly Encoding encoding;
			private readonly IList<SoapFilter> filters;
			private int depth;
			private bool complete;
			private bool sent;

			public OutputPipelineWriter(Stream target, Encoding encoding, IList<SoapFilter> filters)
				: this(new MemoryStream(), target, encoding, filters)
			{
			}

			private OutputPipelineWriter(MemoryStream buffer, Stream target, Encoding encoding, IList<SoapFilter> filters)
				: base(buffer, encoding)
			{
				this.buffer = buffer;
				this.target = target;
				this.encoding = encoding;
				this.filters = filters;
			}

			public override void WriteStartElement(string prefix, string localName, string ns)
			{
				depth++;
				base.WriteStartElement(prefix, localName, ns);
			}

			public override void WriteEndElement()
			{
				base.WriteEndElement();
				Closed();
			}

			public override void WriteFullEndElement()
			{
				base.WriteFullEndElement();
				Closed();
			}

			private void Closed()
			{
				depth--;
				if (depth == 0)
				{
					complete = true;
				}
			}

			public override void Flush()
			{
				base.Flush();
				if (complete && !sent)
				{
					Send();
				}
			}

			public override void Close()
			{
				if (!sent)
				{
					complete = true;
					Flush();
				}
				base.Close();
			}

			private void Send()
			{
				sent = true;

				SoapEnvelope envelope = new SoapEnvelope();
				envelope.XmlResolver = null;
				envelope.PreserveWhitespace = true;
				envelope.Load(new MemoryStream(buffer.GetBuffer(), 0, (int)buffer.Length));

				foreach (SoapFilter filter in filters)
				{
					if (filter.ProcessMessage(envelope) == SoapFilterResult.Terminate)
					{
						break;
					}
				}

				XmlWriterSettings settings = new XmlWriterSettings();
				settings.Encoding = encoding;
				settings.CloseOutput = false;
				using (XmlWriter writer = XmlWriter.Create(target, settings))
				{
					envelope.Save(writer);
				}
				target.Flush();
			}
		}
	}
}

/*
 * Creates a Triple DES key and IV, protects them with a new 1024-bit RSA key pair, and serializes
 * the result as XML. The RSA private key XML goes in BL1, and the RSA-encrypted key and IV go in
 * S1 and S2 as Base64. Reading decrypts them back into Key and IV, which are never written
 * themselves.
 */
using System;
using System.Security.Cryptography;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using SybeNia.Common.Entities.Interfaces;

namespace SybeNia.Common.Entities
{
	[XmlRoot]
	public class SybeNiaData : IXmlSerializable, ITripleDESCryptoKeys
	{
		/// <summary>
		/// Leaves every property null until ReadXml runs.
		/// </summary>
		private SybeNiaData()
		{
		}

		public SybeNiaData(bool recreateKeys)
		{
			if (recreateKeys) RecreateKeys();
		}

		[XmlIgnore]
		public byte[] Key { get; private set; }

		[XmlIgnore]
		public byte[] IV { get; private set; }

		[XmlElement("BL1")]
		public string PrivateKey { get; private set; }

		[XmlElement("S1")]
		protected byte[] KeyEnc { get; private set; }

		[XmlElement("S2")]
		protected byte[] IVEnc { get; private set; }


		private void RecreateKeys()
		{
			using (RSACryptoServiceProvider rsaProv = new RSACryptoServiceProvider(1024))
			{
				PrivateKey = rsaProv.ToXmlString(true);

				using (TripleDESCryptoServiceProvider desProv = new TripleDESCryptoServiceProvider())
				{
					desProv.GenerateIV();
					desProv.GenerateKey();

					// The true argument selects OAEP padding, which must match the Decrypt calls
					// in ReadXml.
					KeyEnc = rsaProv.Encrypt(desProv.Key, true);
					IVEnc = rsaProv.Encrypt(desProv.IV, true);

					Key = desProv.Key;
					IV = desProv.IV;
				}
			}
		}

		#region IXmlSerializable Members

		public XmlSchema GetSchema()
		{
			return null;
		}

		public void ReadXml(XmlReader reader)
		{
			// The elements must come in the order BL1, S1, S2 inside SybeNiaData, since each read
			// call expects the next start or end tag.
			reader.ReadStartElement("SybeNiaData");

			reader.ReadStartElement("BL1");
			PrivateKey = reader.ReadContentAsString();
			reader.ReadEndElement();

			reader.ReadStartElement("S1");
			this.KeyEnc = Convert.FromBase64String(reader.ReadContentAsString());
			reader.ReadEndElement();

			reader.ReadStartElement("S2");
			this.IVEnc = Convert.FromBase64String(reader.ReadContentAsString());
			reader.ReadEndElement();

			reader.ReadEndElement();

			using (RSACryptoServiceProvider rsaProv = new RSACryptoServiceProvider(1024))
			{
				rsaProv.FromXmlString(PrivateKey);
				Key = rsaProv.Decrypt(KeyEnc, true);
				IV = rsaProv.Decrypt(IVEnc, true);
			}
		}

		public void WriteXml(XmlWriter writer)
		{
			// KeyEnc and IVEnc must be set by RecreateKeys or ReadXml before writing, since
			// Convert.ToBase64String rejects null.
			writer.WriteElementString("BL1", PrivateKey);
			writer.WriteElementString("S1", Convert.ToBase64String(KeyEnc));
			writer.WriteElementString("S2", Convert.ToBase64String(IVEnc));
		}

		#endregion
	}
}

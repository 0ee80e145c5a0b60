/*
 * Checks a rule's Base64 signature over text rebuilt from its subjects and CA certificates, using
 * the RSA public key of a signing certificate embedded in this assembly as Base64.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using SeldeVan.Baf.Common.Security.Model;
using SeldeVan.Baf.Utility.Helpers;

namespace SeldeVan.Baf.Common.Security.Services
{
    public class SignatureValidationService : ISignatureValidationService
    {
        private const string SigningCertificateFile = "SeldeVan.Baf.Common.Security.Resources.Signing.cer";

        /// <summary>
        /// Read and decoded once on first use, then reused.
        /// </summary>
        private static readonly Lazy<byte[]> SigningCertificateBytes = new Lazy<byte[]>(() => Convert.FromBase64String(EmbeddedResourceHelper.ReadContents(Assembly.GetExecutingAssembly(), SigningCertificateFile)));

        public byte[] GetSignatureBytes(CertificateAuthorizationRule rule)
        {
            return Convert.FromBase64String(rule.Signature);
        }

        public byte[] GetHashBytes(CertificateAuthorizationRule rule)
        {
            // The signed text is the subjects one per line, a newline, then the CA certificates
            // one per line, so subjects CN=a and CN=b with CA X give three lines. Reordering
            // either list changes the bytes, and GeneratedAt is not covered.
            var authorizedSubjects = string.Join(Environment.NewLine, rule.Subjects.Select(s => s.Subject));
            var trustedCertificateAuthorities = string.Join(Environment.NewLine, rule.Certificates.Select(c => c.Base64EncodedCertificate));
            var dataToHash = string.Join(Environment.NewLine, new[] { authorizedSubjects, trustedCertificateAuthorities });
            return Encoding.UTF8.GetBytes(dataToHash);
        }

        public SignatureValidationService()
        {
            
        }

        public bool IsSignatureValid(byte[] signature, byte[] data)
        {
            using (var certificate = new X509Certificate2(SigningCertificateBytes.Value))
            using (var rsa = (RSACryptoServiceProvider)certificate.PublicKey.Key)
            {
                // VerifyData hashes the data with SHA-1 itself, so GetHashBytes supplies raw text.
                return rsa.VerifyData(data, new SHA1CryptoServiceProvider(), signature);
            }
        }
    }
}

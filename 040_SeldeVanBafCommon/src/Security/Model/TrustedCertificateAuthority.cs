/*
 * Holds one certificate authority certificate as Base64 text, the form that the signature check
 * joins and IsRootAuthorized decodes back into an X509Certificate2.
 */
using System;

namespace SeldeVan.Baf.Common.Security.Model
{
    [Serializable]
    public class TrustedCertificateAuthority
    {
        public string Base64EncodedCertificate { get; set; }

        public TrustedCertificateAuthority()
        {

        }

        public TrustedCertificateAuthority(string base64EncodedCertificate) : this()
        {
            Base64EncodedCertificate = base64EncodedCertificate;
        }
    }
}

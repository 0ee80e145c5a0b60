/*
 * Contract for deciding whether a TLS peer certificate, its built chain and its policy errors pass
 * authorization.
 */
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace SeldeVan.Baf.Common.Security.Services
{
    public interface ICertificateAuthorizationService
    {
        bool IsCertificateAuthorized(X509Certificate2 certificate, X509Chain chain, SslPolicyErrors policyErrors);
    }
}

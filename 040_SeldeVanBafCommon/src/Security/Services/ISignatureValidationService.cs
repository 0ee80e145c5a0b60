/*
 * Splits rule verification into extracting the signature bytes, building the signed data, and
 * checking one against the other.
 */
using SeldeVan.Baf.Common.Security.Model;

namespace SeldeVan.Baf.Common.Security.Services
{
    public interface ISignatureValidationService
    {
        byte[] GetSignatureBytes(CertificateAuthorizationRule rule);

        byte[] GetHashBytes(CertificateAuthorizationRule rule);

        bool IsSignatureValid(byte[] signature, byte[] data);
    }
}

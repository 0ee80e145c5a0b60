/*
 * Decides whether a TLS peer certificate is accepted by running checks in sequence, where any
 * failed check rejects the certificate and writes a trace message. The certificate must be present
 * and within its validity dates, carry no policy errors, and have a chain with no status entries.
 * Only then is the single stored authorization rule loaded and its signature verified. The
 * certificate's subject and its chain root are then matched against the rule's lists.
 */
using System;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using SeldeVan.Baf.Common.Security.Model;
using SeldeVan.Baf.Common.Security.Repositories;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Baf.Common.Security.Services
{
    public class CertificateAuthorizationService : ICertificateAuthorizationService
    {
        private readonly ICertificateAuthorizationRuleReadRepository certificateAuthorizationRuleReadRepository;
        private readonly ISignatureValidationService signatureValidationService;

        public CertificateAuthorizationService(
            ICertificateAuthorizationRuleReadRepository certificateAuthorizationRuleReadRepository,
            ISignatureValidationService signatureValidationService)
        {
            this.certificateAuthorizationRuleReadRepository = certificateAuthorizationRuleReadRepository;
            this.signatureValidationService = signatureValidationService;
        }

        public bool IsCertificateAuthorized(X509Certificate2 certificate, X509Chain chain, SslPolicyErrors policyErrors)
        {
            // Runs first so that later certificate.Subject calls never see null; the
            // null-conditional in the trace message covers the null case.
            if (!AreCertificatePropertiesValid(certificate))
            {
                Tracer.TraceError("Properties are not valid for certificate '{0}'.", certificate?.Subject);
                return false;
            }

            if (policyErrors != SslPolicyErrors.None)
            {
                Tracer.TraceError("TLS/SSL policy errors were found for certificate '{0}'.", certificate.Subject);
                return false;
            }

            // Any status entry, even a minor one, rejects the certificate; each entry is logged
            // verbosely before the error.
            if (chain.ChainStatus.Any())
            {
                foreach (var status in chain.ChainStatus)
                {
                    Tracer.TraceVerbose("Chain build problem, Status: {0}, StatusInformation: {1}", status.Status, status.StatusInformation);
                }

                Tracer.TraceError("Error when building the X.509 chain for certificate '{0}' (details above).", certificate.Subject);
                return false;
            }

            // Runs last, so the repository and signature work happens only for certificates that
            // pass the cheaper checks.
            if (!IsCertificateValidAccordingToCertificateAuthorizationRule(certificate, chain))
            {
                Tracer.TraceError("Certificate '{0}' is not valid according to certificate authorization rule.", certificate.Subject);
                return false;
            }

            return true;
        }

        private bool AreCertificatePropertiesValid(X509Certificate2 certificate)
        {
            return
                certificate != null &&
                certificate.NotBefore <= DateTime.Now &&
                DateTime.Now <= certificate.NotAfter;
        }

        private bool IsCertificateValidAccordingToCertificateAuthorizationRule(X509Certificate2 certificate, X509Chain chain)
        {
            // Single throws unless the repository returns exactly one rule, so zero or several
            // stored rules surface as an exception rather than as false.
            var rule = certificateAuthorizationRuleReadRepository.FindAll().Single();

            var signature = signatureValidationService.GetSignatureBytes(rule);
            var hash = signatureValidationService.GetHashBytes(rule);
            // The rule's contents are trusted only after its signature checks out against the
            // rebuilt data.
            if (!signatureValidationService.IsSignatureValid(signature, hash))
            {
                Tracer.TraceWarning("Current Certificate Authorization Rule contains an invalid signature, certificate assumed to be invalid.");
                return false;
            }

            if (!IsSubjectExpected(certificate, rule.Subjects))
            {
                Tracer.TraceWarning("Certificate is not valid according to the Certificate Authorization Rule (Certificate: '{0}').", certificate.Subject);
                return false;
            }

            string rootSubject;
            if (!IsRootAuthorized(chain, rule.Certificates, out rootSubject))
            {
                Tracer.TraceWarning("Certificate is not valid according to the Certificate Authorization Rule (Root CA: '{0}', possibly MITM or SSL Inspection).", rootSubject);
                return false;
            }

            return true;
        }

        private bool IsSubjectExpected(X509Certificate2 certificate, System.Collections.Generic.IEnumerable<TrustedSubject> trustedSubjects)
        {
            // Uses exact, case-sensitive string equality on the full subject; an empty list
            // rejects every certificate.
            return trustedSubjects.Any(ts => ts.Subject == certificate.Subject);
        }

        private bool IsRootAuthorized(X509Chain chain, System.Collections.Generic.IEnumerable<TrustedCertificateAuthority> trustedCertificateAuthorities, out string rootSubject)
        {
            // The last chain element is the root, since X509Chain orders its elements from the end
            // certificate up.
            var root = chain.ChainElements.OfType<X509ChainElement>().Last().Certificate;
            rootSubject = root.Subject;

            // Each trusted CA is decoded from Base64 on every call; an empty list means no root is
            // authorized.
            return trustedCertificateAuthorities
                .Select(ca => new X509Certificate2(Convert.FromBase64String(ca.Base64EncodedCertificate)))
                .Any(c => c.Equals(root));
        }
    }
}

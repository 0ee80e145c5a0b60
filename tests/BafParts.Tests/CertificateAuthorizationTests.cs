using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using SeldeVan.Baf.Common.Security.Model;
using SeldeVan.Baf.Common.Security.Repositories;
using SeldeVan.Baf.Common.Security.Services;
using Xunit;

namespace BafParts.Tests
{
    // 040: TLS certificate pinning against a signed certificate authorization rule.
    // Both roots are put in the user's trust store, so both chains build without errors and only the rule tells them apart.
    public class CertificateAuthorizationTests : IDisposable
    {
        private static readonly string DataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
        private readonly X509Certificate2 root = Load("root.cer");
        private readonly X509Certificate2 rogueRoot = Load("rogue.cer");
        private readonly SignatureValidationService signatureValidationService = new SignatureValidationService();

        public CertificateAuthorizationTests()
        {
            using (var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadWrite);
                store.Add(root);
                store.Add(rogueRoot);
            }
        }

        public void Dispose()
        {
            using (var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadWrite);
                store.Remove(root);
                store.Remove(rogueRoot);
            }
        }

        [Fact]
        public void ServerSignedByTrustedRoot_IsAuthorized()
        {
            Assert.True(Authorize(SignedRule(), "root-leaf.cer"));
        }

        [Fact]
        public void ServerSignedByInspectionProxyRoot_IsRejected()
        {
            Assert.False(Authorize(SignedRule(), "rogue-leaf.cer"));
        }

        [Fact]
        public void RuleChangedAfterSigning_IsRejected()
        {
            var rule = SignedRule();
            rule.Certificates.Add(new TrustedCertificateAuthority(Convert.ToBase64String(rogueRoot.RawData)));
            Assert.False(Authorize(rule, "rogue-leaf.cer"));
        }

        private bool Authorize(CertificateAuthorizationRule rule, string serverCertificate)
        {
            var certificate = Load(serverCertificate);
            var chain = new X509Chain();
            chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            chain.Build(certificate);
            var service = new CertificateAuthorizationService(new RuleRepository(rule), signatureValidationService);
            return service.IsCertificateAuthorized(certificate, chain, SslPolicyErrors.None);
        }

        private CertificateAuthorizationRule SignedRule()
        {
            var rule = new CertificateAuthorizationRule { GeneratedAt = DateTime.Now };
            rule.Subjects.Add(new TrustedSubject("CN=localhost"));
            rule.Certificates.Add(new TrustedCertificateAuthority(Convert.ToBase64String(root.RawData)));
            var signer = new X509Certificate2(Path.Combine(DataDir, "RuleSigning.pfx"), "project");
            using (var rsa = (RSACryptoServiceProvider)signer.PrivateKey)
            {
                rule.Signature = Convert.ToBase64String(rsa.SignData(signatureValidationService.GetHashBytes(rule), new SHA1CryptoServiceProvider()));
            }
            return rule;
        }

        private static X509Certificate2 Load(string name)
        {
            return new X509Certificate2(Path.Combine(DataDir, name));
        }

        private class RuleRepository : ICertificateAuthorizationRuleReadRepository
        {
            private readonly CertificateAuthorizationRule rule;

            public RuleRepository(CertificateAuthorizationRule rule)
            {
                this.rule = rule;
            }

            public IList<CertificateAuthorizationRule> FindAll()
            {
                return new List<CertificateAuthorizationRule> { rule };
            }
        }
    }
}

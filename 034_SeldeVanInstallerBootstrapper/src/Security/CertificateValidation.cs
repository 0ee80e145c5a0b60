/*
 * Decides whether a server certificate is authorized by checking it against the rules the
 * repository reads from the temp-folder XML file, and removes that file afterwards.
 * ServerCertificateValidation builds a new repository and authorization service on every call, so
 * each check rereads the file. The file therefore has to stay in place until every check is
 * finished, and DeleteCertificateFromTempFolder belongs after the last one.
 */
using log4net;
using System;
using System.IO;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using SeldeVan.Baf.Common.Security.Repositories;
using SeldeVan.Baf.Common.Security.Services;
using SeldeVan.Installer.Bootstrapper.Properties;

namespace SeldeVan.Installer.Bootstrapper.Security
{
    public class CertificateValidation
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public static bool ServerCertificateValidation(X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {            
            try
            {
                // Fresh instances per call mean rules are never cached between validations.
                ICertificateAuthorizationRuleReadRepository certificateAuthorizationRuleReadRepository = new CertificateAuthorizationRuleReadRepository();                
                ISignatureValidationService signatureValidationService = new SignatureValidationService();
                ICertificateAuthorizationService certificateAuthorizationService = new CertificateAuthorizationService(certificateAuthorizationRuleReadRepository, signatureValidationService);
                // The certificate is wrapped in an X509Certificate2, while the chain and policy
                // errors pass through unchanged.
                return certificateAuthorizationService.IsCertificateAuthorized(new X509Certificate2(certificate), chain, sslPolicyErrors);
            }
            catch
            {
                Log.Error("Error in CertificateValidation.ServerCertificateValidation method");
                // Rethrows after logging, so a failure reaches the caller as an exception rather
                // than as a rejected certificate.
                throw;
            }
        }

        /// <summary>
        /// Deletes the certificates which are written to the Temp folder
        /// </summary>
        public static void DeleteCertificateFromTempFolder()
        {
            try
            {
                string certificateFile = Path.Combine(Path.GetTempPath(), Properties.Settings.Default.TTCertificateName);
                // The existence check lets this run harmlessly when the file was never written or
                // is already gone.
                if (File.Exists(certificateFile))
                {
                    File.Delete(certificateFile);
                }
            }
            catch (Exception ex)
            {
                // Errors such as a locked file are logged and swallowed, which leaves the file in
                // the temp folder.
                Log.Error("Error in CertificateValidation.DeleteCertificateFromTempFolder method - " + ex.Message);
            }
        }        
    }
}

/*
 * Supplies certificate authorization rules to the shared security services by deserializing one
 * CertificateAuthorizationRule from an XML file in the temp folder, named by the TTCertificateName
 * setting. FindAll wraps that single rule in a list. Both methods log errors and return null
 * rather than throwing. The file must exist before FindAll runs, and
 * CertificateValidation.DeleteCertificateFromTempFolder removes the same path.
 */
using log4net;
using System;
using System.IO;
using System.Xml;
using SeldeVan.Baf.Common.Security.Model;
using System.Reflection;
using System.Xml.Serialization;
using System.Collections.Generic;
using SeldeVan.Baf.Common.Security.Repositories;

namespace SeldeVan.Installer.Bootstrapper.Security
{
    public class CertificateAuthorizationRuleReadRepository :ICertificateAuthorizationRuleReadRepository
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);        
       
        /// <summary>
        /// Return all the CertificateAuthorizationRule read from the xml file.
        /// </summary>
        /// <returns>All the certificate authorization rules</returns>        
        public IList<CertificateAuthorizationRule> FindAll()
        {
            try
            {
                // Because a failed read returns null, the list then holds one null entry instead
                // of being empty or null.
                return new List<CertificateAuthorizationRule>() { ReadCertificateFromXml() };
            }
            catch (Exception ex)
            {
                // Reached only if building the list itself throws, since the reader catches its
                // own errors; callers then receive null instead of a list.
                Log.Error("Error in CertificateAuthorizationRuleReadRepository.FindAll method - " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Read the xml file and retrieve the details
        /// </summary>
        /// <returns>Certificate Authorization rules.</returns>
        private CertificateAuthorizationRule ReadCertificateFromXml()
        {
            try
            {
                XmlSerializer deserializer = new XmlSerializer(typeof(CertificateAuthorizationRule));
                // The path is rebuilt on every call, so the temp folder and setting in effect at
                // that moment decide which file is read.
                using (XmlReader fileStream = XmlReader.Create(Path.Combine(Path.GetTempPath(), Properties.Settings.Default.TTCertificateName)))
                {
                    CertificateAuthorizationRule certificateAuthorizationRule = (CertificateAuthorizationRule)deserializer.Deserialize(fileStream);
                    fileStream.Close();
                    return certificateAuthorizationRule;
                }
            }
            catch (Exception ex)
            {
                // A missing file, malformed XML or an unexpected root element all end here and
                // reach FindAll as a null rule.
                Log.Error("Error in CertificateAuthorizationRuleReadRepository.ReadCertificateFromXml method - " + ex.Message);
                return null;
            }
        }
    }
}

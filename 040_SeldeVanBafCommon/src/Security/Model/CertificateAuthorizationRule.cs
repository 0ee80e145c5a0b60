using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SeldeVan.Baf.Common.Security.Model
{
    [Serializable]
    public class CertificateAuthorizationRule
    {
        /// <summary>
        /// Date and time when this certificate authorization rule was generated.
        /// </summary>
        public DateTime GeneratedAt { get; set; }

        /// <summary>
        /// Defines the date and time when the certificate authorization rule was saved. It is not serialized.
        /// </summary>
        [XmlIgnore]
        public DateTime SavedAt { get; set; }

        public string Signature { get; set; }

        public List<TrustedCertificateAuthority> Certificates { get; set; }

        public List<TrustedSubject> Subjects { get; set; }

        public CertificateAuthorizationRule()
        {
            Certificates = new List<TrustedCertificateAuthority>();
            Subjects = new List<TrustedSubject>();
        }
    }
}

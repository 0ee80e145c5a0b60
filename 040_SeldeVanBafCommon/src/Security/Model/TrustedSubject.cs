/*
 * Holds one certificate subject string that a presented certificate's Subject must equal exactly
 * to pass authorization.
 */
using System;

namespace SeldeVan.Baf.Common.Security.Model
{
    [Serializable]
    public class TrustedSubject
    {
        public string Subject { get; set; }

        public TrustedSubject()
        {
            
        }

        public TrustedSubject(string subject) : this()
        {
            Subject = subject;
        }
    }
}

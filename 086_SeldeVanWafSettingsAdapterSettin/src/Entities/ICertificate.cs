using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Cryptography.X509Certificates;
using SeldeVan.Waf.Settings.AdapterSettings.Patterns.Observer;

namespace SeldeVan.Waf.Settings.AdapterSettings.Entities
{
    public interface ICertificate : ISubject, IDataErrorInfo, ICloneable
    {
        string Name { get; }

        string Issuer { get; }

        DateTime? ExpirationDate { get; }

        string Filename { get; set; }

        bool Delete { get; set; }

        bool IsValid { get; }

        IList<ValidationError> Errors { get; }

        X509Certificate Convert();
    }
}

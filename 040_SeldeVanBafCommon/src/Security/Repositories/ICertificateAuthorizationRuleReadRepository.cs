/*
 * Reads stored authorization rules; the authorization service requires exactly one to exist.
 */
using System.Collections.Generic;
using SeldeVan.Baf.Common.Security.Model;

namespace SeldeVan.Baf.Common.Security.Repositories
{
    public interface ICertificateAuthorizationRuleReadRepository
    {
        IList<CertificateAuthorizationRule> FindAll();
    }
}

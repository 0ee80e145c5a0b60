using System.Collections.Generic;

namespace SeldeVan.Baf.NetworkServices.SecurityService.DomainRepository
{
    public interface ICookieDomainRepository
    {
        IEnumerable<CookieDomain> GetCookieDomains();
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SeldeVan.Baf.NetworkServices.Properties;

namespace SeldeVan.Baf.NetworkServices.SecurityService.DomainRepository
{
    /// <summary>
    /// The cookie domains listed in the cookie domains file (setting CookieDomainsFile, beside this assembly unless
    /// rooted): one &lt;CookieDomain Domain=… DownloadUrlStaticPassword=… DownloadUrlDigipass=… UnprotectedUrl=…/&gt;
    /// each. The file is read on every call, so each login starts from the listed domains without a cookie.
    /// </summary>
    public class CookieDomainRepository : ICookieDomainRepository
    {
        private readonly string fileName;

        public CookieDomainRepository()
            : this(Path.Combine(Path.GetDirectoryName(typeof(CookieDomainRepository).Assembly.Location), Settings.Default.CookieDomainsFile))
        {
        }

        public CookieDomainRepository(string fileName)
        {
            this.fileName = fileName;
        }

        public IEnumerable<CookieDomain> GetCookieDomains()
        {
            return XDocument.Load(fileName).Root.Elements("CookieDomain")
                .Select(d => new CookieDomain
                {
                    Domain = (string)d.Attribute("Domain"),
                    DownloadUrlStaticPassword = (string)d.Attribute("DownloadUrlStaticPassword"),
                    DownloadUrlDigipass = (string)d.Attribute("DownloadUrlDigipass"),
                    UnprotectedUrl = (string)d.Attribute("UnprotectedUrl")
                })
                .ToList();
        }
    }
}

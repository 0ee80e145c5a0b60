/*
 * Creates a MainSoftwarePartNumberLookup from session nodes behind an interface. A null sequence
 * throws ArgumentNullException.
 */
using System.Collections.Generic;
using SeldeVan.Waf.ProductHistory.Services;

namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util
{
    internal class MainSoftwarePartNumberLookupFactory : IMainSoftwarePartNumberLookupFactory
    {
        public IMainSoftwarePartNumberLookup Create(IEnumerable<Node> sessionNodes)
        {
            return new MainSoftwarePartNumberLookup(sessionNodes);
        }
    }
}

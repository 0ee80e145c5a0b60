/*
 * Holds the result of a stored-updates query as two package lists, unused and used.
 */
using System.Collections.Generic;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
    public class StoredProductUpdatesResponse
    {
        public List<Package> UnusedPackages { get; set; }

        public List<Package> UsedPackages { get; set; }
    }
}

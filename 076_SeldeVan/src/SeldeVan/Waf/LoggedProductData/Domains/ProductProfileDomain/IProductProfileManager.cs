/*
 * Looks up the BusinessArea that a chassis series belongs to.
 */
using System;

namespace SeldeVan.Waf.LoggedProductData.Domains.ProductProfileDomain
{
    public interface IProductProfileManager
    {
        BusinessArea GetBusinessAreaByChassisSeries(String ChassisSeries);  
    }
}

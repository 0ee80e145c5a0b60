/*
 * Classifies parameters; NotDefined comes first, so it is the zero default value.
 */
using System;

namespace SeldeVan.Waf.LoggedProductData.Domains.ProductDomain
{
    /// <summary> 
    /// Type of readout
    /// </summary>
    public enum ParameterType
    {
        NotDefined, 
        Configuration, 
        Customer,
        Product,
        Log
    }
}

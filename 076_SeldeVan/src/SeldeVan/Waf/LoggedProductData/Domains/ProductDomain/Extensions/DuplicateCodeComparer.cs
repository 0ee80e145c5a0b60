/*
 * Treats two Codes as equal when their Ids match after trimming and upper-casing, so " ab" equals
 * "AB "; the hash uses the same normalisation.
 */
namespace SeldeVan.Waf.LoggedProductData.Domains.ProductDomain.Extensions
{
    using System.Collections.Generic;
    internal class DuplicateCodeComparer : IEqualityComparer<Code>
    {
        public bool Equals(Code x, Code y)
        {
            return x.Id.Trim().ToUpper() == y.Id.Trim().ToUpper();
        }

        public int GetHashCode(Code obj)
        {
            return obj.Id.Trim().ToUpper().GetHashCode();
        }
    }
}

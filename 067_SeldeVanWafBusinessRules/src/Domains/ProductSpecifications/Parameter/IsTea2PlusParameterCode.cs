namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Parameter
{
    internal class IsTea2PlusParameterCode : NonNullSpecification<string>
    {
        /// <summary>
        /// Checks if the parameter code is a TEA 2 + parameter code
        /// </summary>
        /// <param name="entity">The parameter code.</param>
        /// <returns>True if the code is TEA 2 + parameter code; false otherwise.</returns>
        protected override bool IsSatisfiedByNonNullCandidate(string entity)
        {
            return entity.Trim().Length == 5;
        }
    }
}

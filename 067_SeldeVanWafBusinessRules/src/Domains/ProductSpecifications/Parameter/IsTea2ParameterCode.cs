namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Parameter
{
    internal class IsTea2ParameterCode : NonNullSpecification<string>
    {
        #region Overrides of NonNullSpecification<string>

        /// <summary>
        /// Checks if the parameter code is a TEA 2 parameter code
        /// </summary>
        /// <param name="candidate">The parameter code.</param>
        /// <returns>True if the code is TEA 2 parameter code; false otherwise.</returns>
        protected override bool IsSatisfiedByNonNullCandidate(string candidate)
        {
            return candidate.Trim().Length < 5 && candidate.Trim().Length > 1;
        }

        #endregion
    }
}

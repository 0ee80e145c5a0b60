using SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Parameter;

namespace SeldeVan.Waf.BusinessRules
{
    /// <summary>
    /// The Parameter Code Information class.
    /// </summary>
    /// <story referenceid="#39196" />
    public class ParameterCodeInformation : IParameterCodeInformation
    {
        #region Fields

        private readonly IsTea2ParameterCode tea2ParameterCodeSpecification = new IsTea2ParameterCode();
        private readonly IsTea2PlusParameterCode tea2PlusParameterCodeSpecification = new IsTea2PlusParameterCode();

        #endregion

        /// <summary>
        /// Checks if the parameter code is a TEA 2 parameter code.
        /// </summary>
        /// <returns>True if the code is TEA 2 parameter code; false otherwise.</returns>
        public bool IsTea2ParameterCode(string parameterCode)
        {
            return this.tea2ParameterCodeSpecification.IsSatisfiedBy(parameterCode);
        }
        
        /// <summary>
        /// Checks if the parameter code is a TEA 2 + parameter code.
        /// </summary>
        /// <returns>True if the code is TEA 2 + parameter code; false otherwise.</returns>
        public bool IsTea2PlusParameterCode(string parameterCode)
        {
            return this.tea2PlusParameterCodeSpecification.IsSatisfiedBy(parameterCode);
        }
    }
}

/*
 * Contract classifying a parameter code string as Tea2 or Tea2Plus.
 */
namespace SeldeVan.Waf.BusinessRules
{
    public interface IParameterCodeInformation
    {
        bool IsTea2ParameterCode(string parameterCode);

        bool IsTea2PlusParameterCode(string parameterCode);
    }
}

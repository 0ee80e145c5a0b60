namespace SeldeVan.Waf.BsActionControllers.Common.Common
{
    /// <summary>
    /// Gives the product profile number of a product's company code.
    /// </summary>
    public interface ICompanyCodeToProfileNumberConverter
    {
        int Convert(string companyCode);
    }

    /// <summary>
    /// The company code of a product holds its profile number (as ProductGenerationMatch reads it): a code that is
    /// no number gives -1, which matches no profile.
    /// </summary>
    public class CompanyCodeToProfileNumberConverter : ICompanyCodeToProfileNumberConverter
    {
        public static readonly ICompanyCodeToProfileNumberConverter Default = new CompanyCodeToProfileNumberConverter();

        public int Convert(string companyCode)
        {
            int profileNumber;
            return int.TryParse(companyCode, out profileNumber) ? profileNumber : -1;
        }
    }
}

using System.Collections.Generic;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.UserDomain;

namespace SeldeVan.Waf.ProductIdentification.Ui.Presenters
{
    /// <summary>This interface is used to intermediate communication between the ESP client "Presentation Layer" and the "Business Logic Layer" in the area "Authorization".</summary>
    public interface IAuthorizationHelper
    {
        #region Methods

        /// <summary>Check if partner is authorized.</summary>
        /// <param name="product">The product.</param>
        /// <param name="companies">List of companies.</param>
        void CheckPartnerAuthorization(IEswpsProduct product, IEnumerable<Company> companies);

        /// <summary>
        /// Checks whether the user is authorized to enter product id based on product information.
        /// </summary>
        bool IsUserAuthorizedToEnterChassisId(IEswpsProduct product, User user, IEnumerable<Company> companies);

        /// <summary>Checks if user is authorized.</summary>
        /// <param name="product">The product</param>
        /// <param name="user">The user.</param>
        /// <param name="noneDlrModels">List of none dlr models.</param>
        /// <param name="companies">List of companies.</param>
        void CheckUserAuthorization(IEswpsProduct product, User user, IList<string> noneDlrModels, IEnumerable<Company> companies);

        /// <summary>Checks if user is authorized to selected product type.</summary>
        /// <param name="user">The user.</param>
        /// <param name="product">The product.</param>
        void CheckUserAuthorizationToProductType(User user, IEswpsProduct product);

        /// <summary>Get list of product types user is authorized to view.</summary>
        /// <param name="user">The user.</param>
        /// <param name="company">The selected company.</param>
        /// <returns>List of authorized product types.</returns>
        IList<ProductType> GetRestrictedProductTypes(User user, Company company);

        /// <summary>Get all authorization profile brands for the user.</summary>
        /// <param name="userId">User id.</param>
        /// <returns>List of brands.</returns>
        IList<string> GetAllAuthorizationProfileBrands(string userId);
        
        #endregion // Methods
    }
}

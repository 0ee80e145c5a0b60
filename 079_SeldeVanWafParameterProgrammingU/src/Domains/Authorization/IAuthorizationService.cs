namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Authorization
{
    using System.Collections.Generic;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;

    /// <summary>
    /// Provides an abstraction layer of to the UI. Handles all business logic and provides cached data information.
    /// </summary>
    internal interface IAuthorizationService
    {
        /// <summary>
        /// Gets the authorization of the current user.
        /// </summary>
        /// <param name="businessArea">The business area.</param>
        /// <returns>The user authorization.</returns>
        IUserAuthorization GetAuthorization(string businessArea);

        /// <summary>
        /// Determines the user's authorization for each of the given parameters.
        /// </summary>
        /// <param name="userAuthorization">User permissions.</param>
        /// <param name="product">Product.</param>
        /// <param name="parameters">List of parameters.</param>
        /// <returns>List of parameter authorizations.</returns>
        IEnumerable<IParameterAuthorization> GetParameterAuthorization(IUserAuthorization userAuthorization, IProduct product, IEnumerable<IParameter> parameters);
    }
}

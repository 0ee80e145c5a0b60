namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Authorization
{
    /// <summary>
    /// Handles authorization information retrieval for the program.
    /// </summary>
    internal interface IAuthorizationServiceFactory
    {
        /// <summary>
        /// Creates a new instance of <code>IAuthorizationService</code>.
        /// </summary>
        /// <returns>A new instance of <code>IAuthorizationService</code>.</returns>
        IAuthorizationService Create();
    }
}

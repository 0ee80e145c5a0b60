namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Authorization
{
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;

    /// <summary>
    /// Parameter permissions object.
    /// </summary>
    internal interface IParameterAuthorization
    {
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        IParameter Parameter { get; }

        /// <summary>
        /// Gets a value indicating user permission for this specific parameter.
        /// </summary>
        ParameterPermission Permission { get; }

        /// <summary>
        /// Gets a value indicating whether current product restricts access to this parameter.
        /// </summary>
        bool IsProductRestricted { get; }
    }
}

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Authorization
{
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;

    /// <summary>
    /// Defines the parameter permissions.
    /// </summary>
    internal sealed class ParameterAuthorization : IParameterAuthorization
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterAuthorization" /> class.
        /// </summary>
        /// <param name="parameter">Parameter object.</param>
        public ParameterAuthorization(IParameter parameter)
        {
            this.Parameter = parameter;
        }

        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public IParameter Parameter { get; private set; }

        /// <summary>
        /// Gets or sets user permission for this specific parameter.
        /// </summary>
        public ParameterPermission Permission { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether current product restricts access to this parameter.
        /// </summary>
        public bool IsProductRestricted { get; set; }
    }
}

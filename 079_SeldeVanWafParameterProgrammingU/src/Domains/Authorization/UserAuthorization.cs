namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Authorization
{
    using System.Collections.Generic;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;

    /// <summary>
    /// The user authorization class.
    /// </summary>
    internal sealed class UserAuthorization : IUserAuthorization
    {
        /// <summary>
        /// Gets or sets the user id.
        /// </summary>
        /// <value>The user id.</value>
        public string UserId { get; set; }

        /// <summary>
        /// Gets or sets the customer parameter permission.
        /// </summary>
        /// <value>The customer parameter permission.</value>
        public ParameterPermission CustomerParameterPermission { get; set; }

        /// <summary>
        /// Gets or sets the product parameter permission.
        /// </summary>
        /// <value>The product parameter permission.</value>
        public ParameterPermission ProductParameterPermission { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is development.
        /// </summary>
        /// <value><c>true</c> if this instance is development; otherwise, <c>false</c>.</value>
        public bool IsDeveloper { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is design.
        /// </summary>
        /// <value><c>true</c> if this instance is design; otherwise, <c>false</c>.</value>
        public bool IsDesign { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has general read write permission.
        /// </summary>
        /// <value><c>true</c> if this instance has general read write permission; otherwise, <c>false</c>.</value>
        public bool HasGeneralReadWritePermission { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether users modifications require password confirmation.
        /// </summary>
        public bool RequiresPassword { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is can edit all passwords.
        /// </summary>
        /// <value><c>true</c> if this instance is can edit all passwords; otherwise, <c>false</c>.</value>
        public bool IsPasswordAdmin { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance can program offline.
        /// </summary>
        /// <value><c>true</c> if this instance can program offline; otherwise, <c>false</c>.</value>
        public bool CanProgramOffline { get; set; }

        /// <summary>
        /// Gets or sets the parameter permissions.
        /// </summary>
        public IDictionary<string, ParameterPermission> ParameterPermissions { get; set; }

        /// <summary>
        /// Gets the parameter permission.
        /// </summary>
        /// <param name="parameterCode">The parameter code.</param>
        public ParameterPermission GetParameterPermission(string parameterCode)
        {
            ParameterPermission retval;

            if (this.ParameterPermissions.TryGetValue(parameterCode, out retval))
            {
                return retval;
            }

            return ParameterPermission.Unknown;
        }
    }
}

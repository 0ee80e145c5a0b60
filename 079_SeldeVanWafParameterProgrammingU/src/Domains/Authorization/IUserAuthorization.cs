namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Authorization
{
    using System.Collections.Generic;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;

    /// <summary>
    /// Holds all information about user authorization.
    /// </summary>
    internal interface IUserAuthorization
    {
        /// <summary>
        /// Gets the user id.
        /// </summary>
        string UserId { get; }

        /// <summary>
        /// Gets the customer parameter permission.
        /// </summary>
        ParameterPermission CustomerParameterPermission { get; }

        /// <summary>
        /// Gets the product parameter permission.
        /// </summary>
        ParameterPermission ProductParameterPermission { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is development.
        /// </summary>
        bool IsDeveloper { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is design.
        /// </summary>
        bool IsDesign { get; }

        /// <summary>
        /// Gets a value indicating whether this instance has general read write permission.
        /// </summary>
        bool HasGeneralReadWritePermission { get; }

        /// <summary>
        /// Gets a value indicating whether users modifications require password confirmation.
        /// </summary>
        bool RequiresPassword { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is can edit all passwords.
        /// </summary>
        bool IsPasswordAdmin { get; }

        /// <summary>
        /// Gets a value indicating whether this instance can program offline.
        /// </summary>
        bool CanProgramOffline { get; }

        /// <summary>
        /// Gets the parameter permissions.
        /// </summary>
        IDictionary<string, ParameterPermission> ParameterPermissions { get; }

        /// <summary>
        /// Gets the parameter permission.
        /// </summary>
        /// <param name="parameterCode">The parameter code.</param>
        ParameterPermission GetParameterPermission(string parameterCode);
    }
}

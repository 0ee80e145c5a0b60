namespace SeldeVan.Waf.ParameterProgramming.Ui.Proxies.UserAuthorization
{
    /// <summary>
    ///     Represents a group authorization object.
    /// </summary>
    /// <remarks>
    ///     The group filters are stored in the Welvolio authorization system as comma separated values
    ///     in the attribute value: the group name followed by the Hide, Read, Write permission which defines the
    ///     availability of the group.
    /// </remarks>
    internal sealed class GroupAuthorization
    {
        private readonly string group;
        private readonly GroupPermission permission;

        /// <summary>
        ///     Initializes a new instance of the <see cref="GroupAuthorization" /> class.
        /// </summary>
        /// <param name="group">The group name.</param>
        /// <param name="permission">The <see cref="GroupPermission" />.</param>
        public GroupAuthorization(string group, GroupPermission permission)
        {
            this.group = group;
            this.permission = permission;
        }

        /// <summary>
        ///     Gets the group name.
        /// </summary>
        /// <value>The group name.</value>
        public string Group
        {
            get { return group; }
        }

        /// <summary>
        ///     Gets the permission to the group.
        /// </summary>
        /// <value>The <see cref="GroupPermission" />.</value>
        public GroupPermission Permission
        {
            get { return permission; }
        }
    }
}

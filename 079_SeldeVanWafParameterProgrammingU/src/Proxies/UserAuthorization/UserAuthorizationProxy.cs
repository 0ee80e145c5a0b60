/*
 * Adapts the injected user authorization service to the proxy interface the UI uses. Most members
 * forward one call unchanged, and IsAuthorized drops the permission value the service also
 * returns. GetGroupFilters asks the service for every action under a prefix. It keeps those the
 * user is authorized for that carry a comma-separated value, and turns the first two fields into a
 * group name and a GroupPermission through GetGroupPermission.
 */
using System.Collections.Generic;
using SeldeVan.Waf.Utility.ServiceHelpers;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Proxies.UserAuthorization
{
    /// <summary>
    ///     Represents the proxy class for invoke the <see cref="IUserAuthorization" /> service.
    /// </summary>
    internal sealed class UserAuthorizationProxy : IUserAuthorizationProxy
    {
        private readonly IUserAuthorization userAuthorizationService;

        /// <summary>
        ///     Initializes a new instance of the <see cref="UserAuthorizationProxy" /> class.
        /// </summary>
        /// <param name="userAuthorizationService">The user authorization service.</param>
        public UserAuthorizationProxy(IUserAuthorization userAuthorizationService)
        {
            this.userAuthorizationService = userAuthorizationService;
        }

        /// <inheritdoc />
        public bool IsAuthorized(string category, string actionId)
        {
            // The service also reports the action's attribute value through this out parameter;
            // only the yes/no answer is needed here.
            string permission;

            return userAuthorizationService.IsAuthorized(category, actionId, out permission);
        }

        /// <inheritdoc />
        public bool IsDesignUser(string userId)
        {
            return userAuthorizationService.DesignChassisPermission(userId);
        }

        /// <inheritdoc />
        public bool IsDevelopmentUser(string userId)
        {
            return userAuthorizationService.DevelopmentChassisPermission(userId);
        }

        /// <inheritdoc />
        public string GetCategory(string userId, string categoryPrefix)
        {
            return userAuthorizationService.GetCategory(userId, categoryPrefix);
        }

        /// <inheritdoc />
        public IEnumerable<GroupAuthorization> GetGroupFilters(string category, string actionPrefix)
        {
            List<GroupAuthorization> groups = new List<GroupAuthorization>();

            IList<string> actionsWithValues = userAuthorizationService.QueryActionsWithValues(category, actionPrefix);
            foreach (string actionId in actionsWithValues)
            {
                string permission;

                // An action is skipped when authorization fails or its value is null or empty, so
                // unauthorized actions add no filter.
                if (userAuthorizationService.IsAuthorized(category, actionId, out permission)
                    && !string.IsNullOrEmpty(permission))
                {
                    string[] parts = permission.Split(',');
                    // Values with fewer than two fields are skipped, and fields past the second
                    // are ignored. For example, "Engine,1" yields group Engine with Read, while
                    // "Engine" alone adds nothing.
                    if (parts.Length >= 2)
                    {
                        string group = parts[0];
                        GroupPermission groupPermission = GetGroupPermission(parts[1]);

                        groups.Add(new GroupAuthorization(group, groupPermission));
                    }
                }
            }

            return groups;
        }

        /// <summary>
        /// Maps the digit codes 0, 1 and 2 to Hide, Read and ReadWrite. Null, empty or any other
        /// text gives Uknown, including " 1" with a leading space, because Split does not trim.
        /// </summary>
        internal static GroupPermission GetGroupPermission(string permission)
        {
            if (string.IsNullOrEmpty(permission))
            {
                return GroupPermission.Uknown;
            }

            GroupPermission groupPermission;

            switch (permission)
            {
                case "0":
                    groupPermission = GroupPermission.Hide;
                    break;
                case "1":
                    groupPermission = GroupPermission.Read;
                    break;
                case "2":
                    groupPermission = GroupPermission.ReadWrite;
                    break;
                default:
                    groupPermission = GroupPermission.Uknown;
                    break;
            }

            return groupPermission;
        }
    }
}

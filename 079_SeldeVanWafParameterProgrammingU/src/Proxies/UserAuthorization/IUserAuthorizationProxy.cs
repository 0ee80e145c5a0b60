/*
 * Authorization proxy contract: checks an action id within a category, resolves a user's category
 * from a prefix, tests for design and development users, and returns group authorizations for an
 * action prefix.
 */
using System.Collections.Generic;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Proxies.UserAuthorization
{
    internal interface IUserAuthorizationProxy
    {
        bool IsAuthorized(string category, string actionId);
        string GetCategory(string userId, string categoryPrefix);
        bool IsDesignUser(string userId);
        bool IsDevelopmentUser(string userId);
        IEnumerable<GroupAuthorization> GetGroupFilters(string category, string actionPrefix);
    }
}

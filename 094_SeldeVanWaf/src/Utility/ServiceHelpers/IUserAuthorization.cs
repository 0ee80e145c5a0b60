/*
 * What a user is allowed, from the user category matrix and the authorization profile.
 */
namespace SeldeVan.Waf.Utility.ServiceHelpers
{
    using System;
    using System.Collections.Generic;

    public interface IUserAuthorization
    {
        string GetCategory(string userId, string categorySearchSubstring);

        bool DesignChassisPermission(string userId);

        bool DevelopmentChassisPermission(string userId);

        bool IsAuthorized(string userCategory, string action, out string propertyValue);

        IList<string> QueryActionsWithValues(string userCategory, string actionSubstring);

        IList<UserAuthorizationAction> QueryActions(string userCategory, string actionSubstring);

        IList<string> GetAllAuthorizationProfileBrands(string userId);
    }

    /// <summary>One property (action) of a user category in the user category matrix.</summary>
    public class UserAuthorizationAction
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }
    }

    /// <summary>Raised when the authorization data cannot be read from the user services.</summary>
    [Serializable]
    public class WelvolioCommunicationException : Exception
    {
        public WelvolioCommunicationException(Exception innerException)
            : base("Communication with the user services failed.", innerException)
        {
        }
    }
}

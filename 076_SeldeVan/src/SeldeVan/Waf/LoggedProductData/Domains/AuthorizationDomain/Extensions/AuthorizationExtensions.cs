namespace SeldeVan.Waf.LoggedProductData.Domains.AuthorizationDomain.Extensions
{
    /// <summary>
    /// Fluent parts of an authorization query: HasUser(id).AuthorizationToReadoutByType(task).OnBusinessArea(name).Execute().
    /// </summary>
    public static class AuthorizationExtensions
    {
        public static IAuthorizationMembers AuthorizationToReadoutByType(this IAuthorizationMembers members, Tasks task)
        {
            members.taskType = task;
            return members;
        }

        public static IAuthorizationMembers OnBusinessArea(this IAuthorizationMembers members, string businessArea)
        {
            members.BusinessArea = businessArea;
            return members;
        }
    }
}

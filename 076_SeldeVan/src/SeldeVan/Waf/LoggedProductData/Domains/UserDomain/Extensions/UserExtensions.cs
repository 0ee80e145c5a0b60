namespace SeldeVan.Waf.LoggedProductData.Domains.UserDomain.Extensions
{
    public static class UserExtensions
    {
        /// <summary>
        /// A user can run a readout when the user, its dealer and the client are known.
        /// </summary>
        public static bool IsValid(this User user)
        {
            return user != null
                && !string.IsNullOrEmpty(user.UserId)
                && !string.IsNullOrEmpty(user.DealerId)
                && !string.IsNullOrEmpty(user.ClientId);
        }
    }
}

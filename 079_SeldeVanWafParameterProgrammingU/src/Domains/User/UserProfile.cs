/*
 * Holds one user's identifiers, primary and secondary languages and unit system as plain settable
 * properties, which UserService.GetUserProfile fills in.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.User
{
    internal sealed class UserProfile: IUserProfile
    {
        public string UserId { get; set; }
        public string PrimaryLanguage { get; set; }
        public string SecondaryLanguage { get; set; }
        public string ClientId { get; set; }
        public string DealerId { get; set; }
        public UnitSystem UnitSystem { get; set; }
    }
}

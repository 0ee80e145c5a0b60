/*
 * A user profile: user, client and dealer ids, primary and secondary languages, and a unit system.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.User
{
    internal interface IUserProfile
    {
        string UserId { get; }
        string PrimaryLanguage { get; }
        string SecondaryLanguage { get; }
        string ClientId { get; }
        string DealerId { get; }
        UnitSystem UnitSystem { get; }
    }

    public enum UnitSystem
    {
        Metric,
        US
    }
}

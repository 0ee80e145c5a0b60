/*
 * What a partner (workshop) is allowed: its login, offline use and the verifications it needs.
 */
namespace SeldeVan.Waf.Utility.Shared.ServiceHelpers
{
    public interface IPartnerAuthorization
    {
        bool UseEmailLogin();

        bool IsOfflineAllowed();

        GeographicalVerificationType GeographicalVerificationRequired();

        ProductVerificationType ProductVerificationRequired();
    }

    public enum GeographicalVerificationType
    {
        NoVerification,
        WithinEuEftaVerification
    }

    public enum ProductVerificationType
    {
        NoVerification,
        RmiVerification,

        /// <summary>The name product identification (083) reads for <see cref="RmiVerification"/>.</summary>
        RMI = RmiVerification
    }
}

/*
 * Error descriptors for the security service: a base class holding code, description and source,
 * and one subclass per failure that fixes those three values in its constructor. Error copies the
 * values into its wire contract, so only the values travel, not these types. The codes run from
 * 100 to 107, plus 110, all with source SecurityService. The same numbers mean different failures
 * in the directory service's descriptors, so a receiver needs Source as well as Code to tell them
 * apart.
 */
using System.Diagnostics.CodeAnalysis;

namespace SeldeVan.Baf.NetworkServices.SecurityService.DataContracts
{
    public class BaseErrorCode
    {
        private int code;
        private string description;
        private string source;

        public int Code
        {
            get { return code; }
            set { code = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string Source
        {
            get { return source; }
            set { source = value; }
        }

        public BaseErrorCode()
        {
        }

        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", Justification = "Accepted design")]
        public BaseErrorCode(int code, string description, string source)
        {
            this.code = code;
            this.description = description;
            this.source = source;
        }

        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", Justification = "Accepted design")]
        public BaseErrorCode(string description, string source)
        {
            this.description = description;
            this.source = source;
        }
    }

    /// <summary>
    /// Code 100 is also used by the directory service's ServiceNotFound, so the two are told apart
    /// only by Source.
    /// </summary>
    public class PasswordExpired : BaseErrorCode
    {
        public PasswordExpired()
        {
            Code = 100;
            Description = "Password has expired";
            Source = "SecurityService";
        }
    }

    public class InvalidCredentials : BaseErrorCode
    {
        public InvalidCredentials()
        {
            Code = 101;
            Description = "Invalid username or password";
            Source = "SecurityService";
        }
    }

    public class ProxyAuthenticationRequired : BaseErrorCode
    {
        public ProxyAuthenticationRequired()
        {
            Code = 102;
            Description = "Proxy authentication is required";
            Source = "SecurityService";
        }
    }

    public class PasswordSoonExpiring : BaseErrorCode
    {
        public PasswordSoonExpiring()
        {
            Code = 103;
            Description = "Password is expiring soon";
            Source = "SecurityService";
        }
    }

    public class UnableToChangePassword : BaseErrorCode
    {
        public UnableToChangePassword()
        {
            Code = 104;
            Description = "Unable to change password";
            Source = "SecurityService";
        }
    }

    /// <summary>
    /// Each class here has a distinct number. Adding one means picking a number not yet used in
    /// this file, such as 108 or 109, or a receiver switching on Code can no longer tell the two
    /// apart.
    /// </summary>
    public class MustChangePassword : BaseErrorCode
    {
        public MustChangePassword()
        {
            Code = 105;
            Description = "Password must be changed";
            Source = "SecurityService";
        }
    }

    public class UserAccountDisabled : BaseErrorCode
    {
        public UserAccountDisabled()
        {
            Code = 106;
            Description = "User account is disabled";
            Source = "SecurityService";
        }
    }

    public class UserLockedOut : BaseErrorCode
    {
        public UserLockedOut()
        {
            Code = 107;
            Description = "User account is locked out";
            Source = "SecurityService";
        }
    }

    /// <summary>
    /// Unknown uses 110 here, while the directory service's Unknown uses 105, so the same kind of
    /// failure carries a different code in each service.
    /// </summary>
    public class Unknown : BaseErrorCode
    {
        public Unknown()
        {
            Code = 110;
            Description = "Unknown error";
            Source = "SecurityService";
        }
    }
}

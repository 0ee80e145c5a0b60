/*
 * Builds the accepted-contract record for a user and rejects null arguments. A contract code equal
 * to the host application's name produces a SystemContract, whose version comes from the
 * configured EULA version rather than the caller's. This code comparison is case-sensitive.
 */
using System;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.LegalInformation.Properties;

namespace SeldeVan.Waf.LegalInformation.Domains.User
{
    public class UserContractFactory
    {
        public UserContract CreateUserContract(string userId, string contractCode, string version)
        {

            if(userId == null)
            {
                throw new ArgumentNullException("userId");
            }

            if (contractCode == null)
            {
                throw new ArgumentNullException("contractCode");
            }

            if (version == null)
            {
                throw new ArgumentNullException("version");
            }

            if (contractCode == SeldeVan.Waf.Common.Utility.HostApplication)
            {
                return new SystemContract(userId, contractCode, Settings.Default.EulaVersion);
            }

            return new UserContract(userId, contractCode, version);
        }
    }
}

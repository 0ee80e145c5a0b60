/*
 * Serializable container for every user's accepted contracts as stored in settings. The list
 * starts empty rather than null.
 */
using System;
using System.Collections.Generic;

namespace SeldeVan.Waf.LegalInformation.Domains.User
{
    [Serializable]
    public class UserContractList
    {
        public List<UserContract> UserContracts { get; set; }

        public UserContractList()
        {
            UserContracts = new List<UserContract>();
        }
    }
}

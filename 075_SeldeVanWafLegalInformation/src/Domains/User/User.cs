/*
 * Holds the signed-in user's profile. The id and accepted contracts are fixed at construction.
 * Partner id, business areas and languages are filled in afterwards by UserManager from its
 * services.
 */
using System.Collections.Generic;

namespace SeldeVan.Waf.LegalInformation.Domains.User
{
    public class User
    {
        public string UserId { get; private set; }

        public string PartnerId { get; set; }

        public string MainBusinessArea { get; set; }

        public List<string> BusinessAreas { get; set; }
        
        public List<UserContract> ContractsAccepted { get; private set; }

        public string Language1{ get; set; }
        public string Language2 { get; set; }
        
        public User(string userId, List<UserContract> contractsAccepted)
        {
            UserId = userId;
            ContractsAccepted = contractsAccepted;
        }
    }
}

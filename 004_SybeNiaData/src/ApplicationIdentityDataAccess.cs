using SybeNia.Common.Entities;
using SybeNia.Common.Entities.Interfaces;

namespace SybeNia.Data
{
    /// <summary>
    /// Reads the application identities, kept as encrypted XML in the ApplicationIdentity table.
    /// </summary>
    public class ApplicationIdentityDataAccess : BaseDataAccess
    {
        public static string Table
        {
            get { return "ApplicationIdentity"; }
        }

        public ApplicationIdentityDataAccess()
        {
            Keys = new SecurityDataAccess().Get();
        }

        public ApplicationIdentityDataAccess(ITripleDESCryptoKeys keys)
        {
            Keys = keys;
        }

        public ApplicationIdentities Get()
        {
            object o = DB.ExecuteScalar(System.Data.CommandType.Text, string.Format("SELECT Data FROM {0}", Table));
            string xml = o != null ? WelvolioSecurity.DecryptString(o.ToString(), Keys) : "";
            return new ApplicationIdentities(xml);
        }
    }
}

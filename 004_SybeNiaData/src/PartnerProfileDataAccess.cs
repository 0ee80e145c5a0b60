/*
 * Reads and writes the partner profile, stored as encrypted XML in the PartnerProfile table under
 * the instance's Keys. Get decrypts the first row into a PartnerProfile entity, and
 * IsDatabaseEmpty reports whether any profile row exists. Insert encrypts a partner's profile and
 * adds it inside the caller's transaction.
 */
using System.Data;
using System.Data.Common;
using System.Reflection;
using SybeNia.Common.Entities;
using SybeNia.Common.Entities.Interfaces;

namespace SybeNia.Data
{
    public class PartnerProfileDataAccess : BaseDataAccess
    {
        #region Fields

        [Obfuscation(Exclude = true)]
        private enum Fields
        {
            Data
        }

        #endregion

        #region Public

        public static string Table
        {
            get { return "PartnerProfile"; }
        }

        public PartnerProfileDataAccess()
        {
            Keys = new SecurityDataAccess().Get();
        }

        public PartnerProfileDataAccess(ITripleDESCryptoKeys keys)
        {
            Keys = keys;
        }

        public PartnerProfile Get()
        {
            string partnerProfile = GetData();
            var Entity = new PartnerProfile(partnerProfile);
            return Entity;
        }

        private string GetData()
        {
            string Sql = $"SELECT {Fields.Data} FROM {Table}";
            var encryptedText = DB.ExecuteScalar(CommandType.Text, Sql);
            // With no row, an empty string is passed to the PartnerProfile constructor.
            if(encryptedText != null)
            {
                return WelvolioSecurity.DecryptString(encryptedText.ToString(), Keys);
            }
            return "";
        }

        public bool IsDatabaseEmpty()
        {
            string Sql = $"select * from {Table}";
            // ExecuteScalar returns the first column of the first row, so the result is null only
            // when the table has no rows.
            var Result = DB.ExecuteScalar(CommandType.Text, Sql);
            return Result == null;
        }

        #endregion

        #region Internal

        internal void Insert(string partnerId, PartnerProfile entity, DbTransaction tran)
        {
            string Sql = string.Format("INSERT INTO {0} VALUES ({1}, {2})", Table, ParamPartnerID, ParamData);
            string encryptedText = WelvolioSecurity.EncryptString(entity.ToXml(), Keys);

            using(DbCommand cmd = DB.GetSqlStringCommand(Sql))
            {
                DB.AddInParameter(cmd, ParamPartnerID, DbType.String, partnerId.ToUpper());

                DbParameter param = cmd.CreateParameter();
                param.ParameterName = ParamData;
                param.DbType = DbType.String;
                param.Value = encryptedText;
                // The parameter size is set to the ciphertext's character count before
                // FixNTextParameter runs.
                param.Size = encryptedText.Length;
                FixNTextParameter(param);
                cmd.Parameters.Add(param);

                DB.ExecuteScalar(cmd, tran);
            }
        }

        #endregion
    }
}

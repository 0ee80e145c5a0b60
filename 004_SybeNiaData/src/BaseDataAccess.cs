using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using SybeNia.Common.Entities;
using SybeNia.Common.Entities.Interfaces;
using SybeNia.Data.Factories;

namespace SybeNia.Data
{
    /// <summary>
    /// Base of the data-access classes: the store's database, the Triple DES keys of the inner encryption layer and
    /// the machine-bound security, and the SQL parameter names.
    /// </summary>
    public abstract class BaseDataAccess
    {
        protected const string ParamData = "@Data";
        protected const string ParamUserID = "@UserID";
        protected const string ParamAppID = "@AppID";
        protected const string ParamPartnerID = "@PartnerID";
        protected const string ParamDate = "@Date";
        protected const string ParamLastUsageDate = "@LastUsageDate";
        protected const string ParamType = "@Type";

        private readonly SybeNiaSecurity welvolioSecurity = new SybeNiaSecurity();

        protected Database DB
        {
            get { return DatabaseFactory.CreateDatabase(); }
        }

        protected ITripleDESCryptoKeys Keys { get; set; }

        protected SybeNiaSecurity WelvolioSecurity
        {
            get { return welvolioSecurity; }
        }

        /// <summary>
        /// The Data columns are ntext: a parameter bound to one takes the whole text, however long.
        /// </summary>
        protected void FixNTextParameter(DbParameter parameter)
        {
            string text = parameter.Value as string;
            if (text != null && parameter.Size < text.Length)
            {
                parameter.Size = text.Length;
            }
        }

        /// <summary>
        /// Rewrites the Data of every other user's (UserId, AppId) row of the table with the new keys, inside the
        /// caller's transaction.
        /// </summary>
        internal void ReencryptUserApplicationRows(string table, string userId, SybeNiaData sybeNiaDataOld, SybeNiaData sybeNiaDataNew, DbTransaction tran)
        {
            string sql = string.Format("SELECT UserId, AppId, Data FROM {0} WHERE UserId <> {1}", table, ParamUserID);
            using (DbCommand cmd = DB.GetSqlStringCommand(sql))
            {
                DB.AddInParameter(cmd, ParamUserID, DbType.String, userId);
                using (IDataReader reader = DB.ExecuteReader(cmd, tran))
                {
                    while (reader.Read())
                    {
                        if (reader.IsDBNull(2))
                            continue;
                        string sqlUpdate = string.Format("UPDATE {0} SET Data = {1} WHERE UserId = {2} AND AppId = {3}", table, ParamData, ParamUserID, ParamAppID);
                        using (DbCommand cmdUpdate = DB.GetSqlStringCommand(sqlUpdate))
                        {
                            string decryptedData = WelvolioSecurity.DecryptString(reader.GetString(2), sybeNiaDataOld);
                            DbParameter p = cmdUpdate.CreateParameter();
                            p.ParameterName = ParamData;
                            p.DbType = DbType.String;
                            p.Value = WelvolioSecurity.EncryptString(decryptedData, sybeNiaDataNew);
                            FixNTextParameter(p);
                            cmdUpdate.Parameters.Add(p);
                            DB.AddInParameter(cmdUpdate, ParamUserID, DbType.String, reader.GetString(0));
                            DB.AddInParameter(cmdUpdate, ParamAppID, DbType.String, reader.GetString(1));
                            DB.ExecuteNonQuery(cmdUpdate, tran);
                        }
                    }
                }
            }
        }
    }
}
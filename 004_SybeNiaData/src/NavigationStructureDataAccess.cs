/*
 * Keeps each user's navigation structure as encrypted text keyed by user ID in the
 * NavigationStructure table. Get and Insert both use the instance's Keys for the Triple DES layer.
 * ReencryptAllOtherUsersDataWithNewSecurityKeys moves the data to new keys. It reads every other
 * user's row, decrypts it with the old keys and re-encrypts it with the new ones, inside the
 * caller's transaction when one is given.
 */
using System.Data;
using System.Data.Common;
using SybeNia.Common.Entities;
using SybeNia.Common.Entities.Interfaces;

namespace SybeNia.Data
{
    public class NavigationStructureDataAccess : BaseDataAccess
    {
        #region Public

        public static string Table
        {
            get { return "NavigationStructure"; }
        }

        public NavigationStructureDataAccess()
        {
            Keys = new SecurityDataAccess().Get();
        }

        public NavigationStructureDataAccess(ITripleDESCryptoKeys keys)
        {
            Keys = keys;
        }

        public string Get(string sUserId)
        {
            // Applying upper() to the column and ToUpper to the argument makes the match
            // case-insensitive. Rows written by Insert are already upper-case.
            string Sql = " SELECT Data FROM " + Table + " WHERE upper(UserID) = @UserID";

            object encryptedText;
            using(DbCommand cmd = DB.GetSqlStringCommand(Sql))
            {
                DB.AddInParameter(cmd, ParamUserID, DbType.String, sUserId.ToUpper());
                encryptedText = DB.ExecuteScalar(cmd);
            }

            if(encryptedText != null)
            {
                return WelvolioSecurity.DecryptString(encryptedText.ToString(), Keys);
            }

            // A user with no row gets an empty string, not null.
            return "";
        }

        #endregion

        #region Internal

        internal void Insert(string userId, string xml, DbTransaction tran)
        {
            // The INSERT lists no columns, so it depends on the column order being user ID first
            // and data second.
            string Sql = string.Format("INSERT INTO {0} VALUES ({1}, {2})", Table, ParamUserID, ParamData);
            string encryptedText = WelvolioSecurity.EncryptString(xml, Keys);

            using(DbCommand cmd = DB.GetSqlStringCommand(Sql))
            {
                DB.AddInParameter(cmd, ParamUserID, DbType.String, userId.ToUpper());

                DbParameter param = cmd.CreateParameter();
                param.ParameterName = ParamData;
                param.DbType = DbType.String;
                param.Value = encryptedText;
                FixNTextParameter(param);
                cmd.Parameters.Add(param);

                DB.ExecuteScalar(cmd, tran);
            }
        }

        /// <summary>
        /// The old and new key records are passed where ITripleDESCryptoKeys is expected. Rows
        /// whose UserId equals userId exactly are left out of the re-encryption.
        /// </summary>
        internal void ReencryptAllOtherUsersDataWithNewSecurityKeys(string userId, SybeNiaData sybeNiaDataOld, SybeNiaData sybeNiaDataNew, DbTransaction tran)
        {
            string Sql = $"SELECT UserId, Data FROM {Table} WHERE UserId <> {ParamUserID}";

            using(DbCommand cmdSelectAll = DB.GetSqlStringCommand(Sql))
            {
                DB.AddInParameter(cmdSelectAll, ParamUserID, DbType.String, userId);
                // Update commands run while this reader is still open. When a transaction is
                // given, both the reads and the updates run in it.
                using(IDataReader rs = tran != null ? DB.ExecuteReader(cmdSelectAll, tran) : DB.ExecuteReader(cmdSelectAll))
                {
                    while(rs.Read())
                    {
                        // Rows with a null ID or null data are skipped and keep their existing
                        // encryption.
                        if(!rs.IsDBNull(0) && !rs.IsDBNull(1))
                        {
                            string SqlUpdate = $"UPDATE {Table} SET Data = {ParamData} WHERE UserId = {ParamUserID}";
                            using(DbCommand cmdUpdate = DB.GetSqlStringCommand(SqlUpdate))
                            {
                                // A row not encrypted with the old keys makes DecryptString throw,
                                // which ends the loop. Within a transaction, the caller can roll
                                // back the rows already rewritten.
                                string decryptedText = WelvolioSecurity.DecryptString(rs.GetString(1), sybeNiaDataOld);
                                
                                // The update matches the ID exactly as read from this row, so only
                                // that user's row is rewritten.
                                DB.AddInParameter(cmdUpdate, ParamUserID, DbType.String, rs.GetString(0));
                                
                                DbParameter param = cmdSelectAll.CreateParameter();
                                param.ParameterName = ParamData;
                                param.DbType = DbType.String;
                                param.Value = WelvolioSecurity.EncryptString(decryptedText, sybeNiaDataNew);
                                FixNTextParameter(param);
                                cmdUpdate.Parameters.Add(param);

                                if(tran == null)
                                {
                                    DB.ExecuteNonQuery(cmdUpdate);
                                }
                                else
                                {
                                    DB.ExecuteNonQuery(cmdUpdate, tran);
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
}

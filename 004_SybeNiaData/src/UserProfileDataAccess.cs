/*
 * Keeps one encrypted XML profile per user, keyed by the upper-cased user ID. Get and Update find
 * a user by comparing upper-cased IDs and decrypt the XML with the instance's keys. Get builds a
 * UserProfile from it; Update merges new settings into the stored XML and writes it back
 * encrypted. GetUserId decrypts rows one by one to find an email.
 * ReencryptAllOtherUsersDataWithNewSecurityKeys moves every row except one user's from the old
 * keys to the new ones inside the sync transaction.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Reflection;
using SybeNia.Common.Entities;
using SybeNia.Common.Entities.Interfaces;
using SybeNia.Data.Factories;

namespace SybeNia.Data
{
    public class UserProfileDataAccess : BaseDataAccess
    {
        #region Constructors
        public UserProfileDataAccess()
        {
            Keys = new SecurityDataAccess().Get();
        }

        public UserProfileDataAccess(ITripleDESCryptoKeys keys)
        {
            Keys = keys;
        }
        #endregion

        #region Properties
        #endregion

        #region CRUD
        public UserProfile Get(string userId)
        {
            string xml = GetXML(userId);
            // GetData returns an empty string when no value is found, so a missing user yields
            // null here rather than an empty profile.
            if (xml == null || xml.Trim() == "")
                return null;

            return new UserProfile(xml, userId);
        }
        private string GetXML(string userId)
        {
            return GetData(userId);
        }

        private string GetData(string userId)
        {
            // upper() on the column and ToUpper on the parameter make the match case-insensitive;
            // for example, "abc" finds a row stored as "ABC".
            string sql = string.Format("SELECT {0} FROM {1} WHERE upper({2}) = {3}",
                Fields.Data, Table, Fields.UserID, ParamUserID);

            object o;
            using (DbCommand cmd = DB.GetSqlStringCommand(sql))
            {
                DB.AddInParameter(cmd, ParamUserID, DbType.String, userId.ToUpper());
                o = DB.ExecuteScalar(cmd);
            }
            if (o != null)
                return WelvolioSecurity.DecryptString(o.ToString(), Keys);
            return "";

        }
        /// <summary>
        /// The user ID is stored upper-cased, which is how GetData and Update look it up. The
        /// insert is positional, user ID then Data.
        /// </summary>
        internal void Insert(UserProfile entity, DbTransaction tran)
        {
            string sql = string.Format("INSERT INTO {0} VALUES ({1}, {2})",
                Table, ParamUserID, ParamData);

            string xml = WelvolioSecurity.EncryptString(entity.ToXml(), Keys);

            using (DbCommand cmd = DB.GetSqlStringCommand(sql))
            {
                DB.AddInParameter(cmd, ParamUserID, DbType.String, entity.UserID.ToUpper());
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = ParamData;
                p.DbType = DbType.String;
                p.Value = xml;
                FixNTextParameter(p);
                cmd.Parameters.Add(p);

                DB.ExecuteNonQuery(cmd, tran);
            }
        }
        public void Update(UserProfile userProfile)
        {
            // A null profile, a profile without settings and a profile without an ID are all
            // rejected before the database is touched.
            if (userProfile == null || userProfile.UserSettings.Count <= 0 || string.IsNullOrEmpty(userProfile.UserID))
                throw new ArgumentException("Invalid UserProfile supplied.");
            string xml = GetData(userProfile.UserID);

            // If we could not retreive the UserProfile object, then throw the error.
            if (xml == null || xml.Trim() == "")
                throw new ApplicationException("UserProfile not found in db.");
            
            // We have a valid UserProfile which we will update with our new userProfile object 
            string updatedXml = UserProfile.UpdateXML(xml, userProfile);
            // The stored XML is merged with the new profile by UpdateXML instead of being
            // replaced, then re-encrypted and written to the same upper-cased ID, outside any
            // transaction.
            string sql = string.Format("UPDATE {0} SET {1} = {2} WHERE upper({3}) = {4}",
                Table, Fields.Data, ParamData, Fields.UserID, ParamUserID);

            // Encrypt
            updatedXml = WelvolioSecurity.EncryptString(updatedXml, Keys);

            using (DbCommand cmd = DB.GetSqlStringCommand(sql))
            {
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = ParamData;
                p.DbType = DbType.String;
                p.Value = updatedXml;
                FixNTextParameter(p);
                cmd.Parameters.Add(p);
                DB.AddInParameter(cmd, ParamUserID, DbType.String, userProfile.UserID.ToUpper());
                DB.ExecuteNonQuery(cmd);
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// The email sits inside encrypted data, so the SQL cannot filter on it. Every row is read,
        /// decrypted and parsed until an email matches case-insensitively. An empty string means no
        /// row matched.
        /// </summary>
        public string GetUserId(string userEmail)
        {
            string sql = string.Format("SELECT {0} FROM {1} ",
                Fields.Data, Table);
            using (DbCommand cmd = DB.GetSqlStringCommand(sql))
            using (IDataReader reader = DB.ExecuteReader(cmd))
            {
                while (reader.Read())
                {
                    string actData = reader.GetString(0);
                    string decrData = WelvolioSecurity.DecryptString(actData, Keys);
                    UserProfile usr = new UserProfile(decrData);
                    if (usr.Email.ToLower() == userEmail.ToLower())
                        return usr.UserID;
                }
            }
            return "";
        }
        #endregion

        #region Constants
        public static string Table { get { return "UserProfile"; } }
        #endregion

        #region IEncryptedDataParser Members

        /// <summary>
        /// Used after a single-user sync creates new keys. Every row except userId's, which was
        /// just inserted under the new keys, is decrypted with the old keys and re-encrypted with
        /// the new ones. The comparison is against the raw UserId column, which Insert stores
        /// upper-cased.
        /// </summary>
        internal void ReencryptAllOtherUsersDataWithNewSecurityKeys(string userId, SybeNiaData sybeNiaDataOld, SybeNiaData sybeNiaDataNew, DbTransaction tran)
        {
            string sql = string.Format("SELECT UserId, Data FROM {0} WHERE UserId <> {1}", Table, ParamUserID);


            using (DbCommand cmd = DB.GetSqlStringCommand(sql))
            {
                DB.AddInParameter(cmd, ParamUserID, DbType.String, userId);
                // With a transaction, the reader runs inside it and sees the rows as this sync
                // left them.
                using (IDataReader reader = tran != null ? DB.ExecuteReader(cmd, tran) : DB.ExecuteReader(cmd))
                {
                    while (reader.Read())
                    {
                        // Rows with a null ID or null data are left unchanged.
                        if (!reader.IsDBNull(0) && !reader.IsDBNull(1))
                        {
                            string sqlUpdate = string.Format("UPDATE {0} SET Data = {1} WHERE UserId = {2}", Table, ParamData, ParamUserID);
                            using (DbCommand cmdUpdate = DB.GetSqlStringCommand(sqlUpdate))
                            {
                                string decryptedData = WelvolioSecurity.DecryptString(reader.GetString(1), sybeNiaDataOld);
                                // Each update targets its row by the ID read from the reader, so
                                // it matches the stored casing exactly.
                                DB.AddInParameter(cmdUpdate, ParamUserID, DbType.String, reader.GetString(0));

                                DbParameter p = cmd.CreateParameter();
                                p.ParameterName = ParamData;
                                p.DbType = DbType.String;
                                p.Value = WelvolioSecurity.EncryptString(decryptedData, sybeNiaDataNew);
                                FixNTextParameter(p);
                                cmdUpdate.Parameters.Add(p);

                                if (tran == null)
                                    DB.ExecuteNonQuery(cmdUpdate);
                                else
                                    DB.ExecuteNonQuery(cmdUpdate, tran);
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Enums
        /// <summary>
        /// Member names are formatted into the SQL as column names.
        /// </summary>
        [Obfuscation(Exclude = true)]
        private enum Fields
        {
            UserID,
            Data,
        }
        #endregion
    }
}

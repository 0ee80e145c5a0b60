/*
 * Keeps the user category matrix as one encrypted text row. Insert encrypts the text with the
 * instance's keys and writes it inside the caller's transaction. Get reads the Data column back
 * and decrypts it, returning an empty string when the scalar comes back null. ExecuteSync in
 * SyncDataAccess uses Get to refill a response that arrived without a matrix.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Reflection;
using SybeNia.Common.Entities.Interfaces;
using SybeNia.Data.Factories;

namespace SybeNia.Data
{
    public class UserCategoryMatrixDataAccess : BaseDataAccess
    {
        #region Constructors
        public UserCategoryMatrixDataAccess()
        {
            Keys = new SecurityDataAccess().Get();
        }

        public UserCategoryMatrixDataAccess(ITripleDESCryptoKeys keys)
        {
            Keys = keys;
        }
        #endregion

        #region Properties
        #endregion

        #region CRUD
        public string Get()
        {
            string xml = GetData();
            return xml;
        }

        private string GetData()
        {
            // There is no WHERE clause, so with several rows the Data value of the first row
            // returned is used.
            string sql = string.Format("SELECT {0} FROM {1}",
                Fields.Data, Table);

            object o = DB.ExecuteScalar(CommandType.Text, sql);
            if (o != null)
                return WelvolioSecurity.DecryptString(o.ToString(), Keys);
            return "";
        }


        /// <summary>
        /// The text is stored exactly as given, after encryption. In a sync this runs after the
        /// clear has emptied the table, so Get reads back this value.
        /// </summary>
        internal void Insert(string categoryActions, DbTransaction tran)
        {
            string encryptedText = WelvolioSecurity.EncryptString(categoryActions, Keys);

            string sql = string.Format("INSERT INTO {0}(Data) VALUES ({1})",
                Table,
                ParamData);

            // The parameter is built by hand so that FixNTextParameter can adjust it before it is
            // added.
            using (DbCommand cmd = DB.GetSqlStringCommand(sql))
            {
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = ParamData;
                p.DbType = DbType.String;
                p.Value = encryptedText;
                FixNTextParameter(p);
                cmd.Parameters.Add(p);

                DB.ExecuteNonQuery(cmd, tran);
            }
        }
        #endregion

        #region Constants
        public static string Table { get { return "UserCategoryMatrix"; } }
        #endregion
        #region Enums
        [Obfuscation(Exclude = true)]
        private enum Fields
        {
            Data,
        }
        #endregion
    }
}

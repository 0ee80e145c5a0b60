/*
 * Keeps the synchronization settings as a single encrypted XML value in the Synchronization table.
 * Settings are serialized to XML and encrypted with both layers using the instance's Keys, then
 * written by Insert or Update. Get decrypts the first row and deserializes it, returning null when
 * nothing is stored. The Update overload that takes a transaction lets the settings be rewritten
 * as part of a larger operation that commits or rolls back together.
 */
using System.Data;
using System.Data.Common;
using System.Reflection;
using SybeNia.Common;
using SybeNia.Common.Entities;
using SybeNia.Common.Entities.Interfaces;

namespace SybeNia.Data
{
    public class SynchronizationDataAccess : BaseDataAccess
    {
        #region Fields

        /// <summary>
        /// These member names are formatted into the SQL as column names.
        /// </summary>
        [Obfuscation(Exclude = true)]
        private enum Fields
        {
            Data
        }

        #endregion

        #region Public

        public static string Table
        {
            get { return "Synchronization"; }
        }

        public SynchronizationDataAccess()
        {
            // Loads the shared key record, creating one on first use.
            Keys = new SecurityDataAccess().Get();
        }
      
        public SynchronizationDataAccess(ITripleDESCryptoKeys keys)
        {
            Keys = keys;
        }

        public SynchronizationSettings Get()
        {
            string SynchronizationData = GetData();

            if(string.IsNullOrEmpty(SynchronizationData))
            {
                // Callers get null, not an empty settings object, when no row exists.
                return null;
            }
            return XmlUtils.Deserialize<SynchronizationSettings>(SynchronizationData);
        }

        /// <summary>
        /// Insert always adds a row. Get reads only the first row and Update rewrites every row.
        /// </summary>
        public void Insert(SynchronizationSettings synchronizationSettings)
        {
            Insert(XmlUtils.Serialize(synchronizationSettings));
        }

        public void Update(SynchronizationSettings synchronizationSettings)
        {
            Update(synchronizationSettings, null);
        }

        public void Update(SynchronizationSettings synchronizationSettings, DbTransaction tran)
        {
            Update(XmlUtils.Serialize(synchronizationSettings), tran);
        }

        #endregion

        #region Private

        private string GetData()
        {
            string Sql = string.Format("SELECT {0} FROM {1}", Fields.Data, Table);
            object encryptedText;
            using(DbCommand cmd = DB.GetSqlStringCommand(Sql))
            {
                encryptedText = DB.ExecuteScalar(cmd);
            }

            if(encryptedText != null)
            {
                return WelvolioSecurity.DecryptString(encryptedText.ToString(), Keys);
            }
            return "";
        }

        private void Insert(string synchronizationData)
        {
            // Inserts run outside any transaction.
            string Sql = string.Format("INSERT INTO {0}(Data) VALUES({1})", Table, ParamData);
            string encryptedText = WelvolioSecurity.EncryptString(synchronizationData, Keys);

            using(DbCommand cmd = DB.GetSqlStringCommand(Sql))
            {
                DbParameter param = cmd.CreateParameter();
                param.ParameterName = ParamData;
                param.DbType = DbType.String;
                param.Value = encryptedText;
                FixNTextParameter(param);
                cmd.Parameters.Add(param);

                DB.ExecuteNonQuery(cmd);
            }
        }

        private void Update(string synchronizationData, DbTransaction tran)
        {
            // With no WHERE clause every row receives the same value. On an empty table nothing is
            // written and no error is raised.
            string Sql = string.Format("UPDATE {0} SET Data = {1}", Table, ParamData);
            string encryptedText = WelvolioSecurity.EncryptString(synchronizationData, Keys);

            using(DbCommand cmd = DB.GetSqlStringCommand(Sql))
            {
                DbParameter param = cmd.CreateParameter();
                param.ParameterName = ParamData;
                param.DbType = DbType.String;
                param.Value = encryptedText;
                FixNTextParameter(param);
                cmd.Parameters.Add(param);

                if(tran != null)
                {
                    DB.ExecuteNonQuery(cmd, tran);
                }
                else
                {
                    DB.ExecuteNonQuery(cmd);
                }
            }
        }

        #endregion
    }
}

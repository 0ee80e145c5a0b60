/*
 * Stores the single record of Triple DES keys (SybeNiaData) that the other data-access classes
 * use for their inner encryption layer. This record is serialized to XML and encrypted with the
 * machine-bound layer only, because it holds the keys themselves. Get returns the stored record,
 * or creates, stores and returns fresh keys when none exists. RecreateKeys replaces the record,
 * optionally inside a caller's transaction.
 */
using System;
using System.Data;
using System.Reflection;
using SybeNia.Common;
using SybeNia.Common.Entities;

namespace SybeNia.Data
{
    public class SecurityDataAccess : BaseDataAccess
    {
        /// <summary>
        /// The lock is static, so concurrent Get calls from different instances cannot both find
        /// the table empty and each store a different set of keys.
        /// </summary>
        private static readonly object Locker = new object();

        public static string Table
        {
            get { return "SybeNiaData"; }
        }

        public SybeNiaData Get()
        {
            lock(Locker)
            {
                var sybeNiaData = GetData();

                if(string.IsNullOrEmpty(sybeNiaData))
                {
                    // An empty or missing record leads to new keys being generated and stored
                    // without a transaction.
                    return RecreateKeys(null);
                }

                return XmlUtils.Deserialize<SybeNiaData>(sybeNiaData);
            }
        }

        public SybeNiaData RecreateKeys(System.Data.Common.DbTransaction tran)
        {
            // The old record is deleted and the new one inserted. With a transaction, both steps
            // commit or roll back together.
            var SybeNiaDataEntity = new SybeNiaData(true);
            ClearSybeNiaData(tran);
            Insert(SybeNiaDataEntity, tran);
            return SybeNiaDataEntity;
        }

        private void Insert(SybeNiaData sybeNiaData, System.Data.Common.DbTransaction tran)
        {
            Insert(XmlUtils.Serialize(sybeNiaData), tran);
        }

        private void ClearSybeNiaData(System.Data.Common.DbTransaction tran)
        {
            // There is no WHERE clause, so every stored key record is removed.
            string Sql = string.Format("Delete FROM {0}", Table);
            if(tran == null)
            {
                DB.ExecuteNonQuery(CommandType.Text, Sql);
            }
            else
            {
                DB.ExecuteNonQuery(tran, CommandType.Text, Sql);
            }
        }

        #region private members

        #region Fields

        [Obfuscation(Exclude = true)]
        private enum Fields
        {
            Data
        }

        #endregion

        private string GetData()
        {
            // Only the first row's Data is read. When there is none, the empty string makes Get
            // create new keys.
            string Sql = $"SELECT {Fields.Data} FROM {Table}";

            object encryptedText;
            using(var cmd = DB.GetSqlStringCommand(Sql))
            {
                encryptedText = DB.ExecuteScalar(cmd);
            }

            if(encryptedText != null)
            {
                // Null keys mean only the machine-bound Rijndael layer is removed, matching the
                // encryption in Insert.
                return WelvolioSecurity.DecryptString(encryptedText.ToString(), null);
            }

            return "";
        }

        private void Insert(string sybeNiaData, System.Data.Common.DbTransaction tran)
        {
            string Sql = $"INSERT INTO {Table}(Data) VALUES({ParamData})";
            string encryptedText = WelvolioSecurity.EncryptString(sybeNiaData, null);

            using(var cmd = DB.GetSqlStringCommand(Sql))
            {
                var param = cmd.CreateParameter();
                param.ParameterName = ParamData;
                param.DbType = DbType.String;
                param.Value = encryptedText;
                FixNTextParameter(param);
                cmd.Parameters.Add(param);

                if(tran == null)
                {
                    DB.ExecuteNonQuery(cmd);
                }
                else
                {
                    DB.ExecuteNonQuery(cmd, tran);
                }
            }
        }

        #endregion
    }
}

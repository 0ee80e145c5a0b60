/*
 * Reads and writes the partner-settings record as one encrypted XML value. Get selects the Data
 * column without a filter, decrypts it with the keys in Keys and builds a PartnerSettings from the
 * XML. Insert serializes an entity to XML, encrypts it and writes it under the upper-cased partner
 * ID inside the caller's transaction. A value can only be read back with the same keys that were
 * used to write it.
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
    public class PartnerSettingsDataAccess : BaseDataAccess
    {
        #region Constructors
        public PartnerSettingsDataAccess()
        {
            // Loads the keys that are currently stored. During a sync, SyncDataAccess passes the
            // newly created keys through the other constructor instead.
            Keys = new SecurityDataAccess().Get();
        }

        public PartnerSettingsDataAccess(ITripleDESCryptoKeys keys)
        {
            Keys = keys;
        }
        #endregion

        #region Properties
        #endregion

        #region CRUD
        public PartnerSettings Get()
        {
            string xml = GetData();
            PartnerSettings result = new PartnerSettings(xml);
            return result;
        }

        private string GetData()
        {
            // There is no WHERE clause, so the scalar is the Data value of the first row returned.
            // When the scalar comes back null, the empty-string path below is taken.
            string sql = string.Format("SELECT {0} FROM {1}",
                Fields.Data, PartnerSettingsDataAccess.Table);

            object o = DB.ExecuteScalar(CommandType.Text, sql);
            if (o != null)
                return WelvolioSecurity.DecryptString(o.ToString(), Keys);

            // In case of any failure, just return an empty string. This
            // will return an empty, valid object to the caller so it
            // can at least do a GET/POST.
            return "";
        }

        /// <summary>
        /// The insert is positional, partner ID then Data, and joins tran, so it is committed or
        /// discarded together with the rest of the sync.
        /// </summary>
        internal void Insert(string partnerId, PartnerSettings entity, DbTransaction tran)
        {
            // Our insert command
            string sql = string.Format("INSERT INTO {0} VALUES ({1}, {2})",
                Table,
                ParamPartnerID,
                ParamData);

            string xml = WelvolioSecurity.EncryptString(entity.ToXml(), Keys);
            using (DbCommand cmd = DB.GetSqlStringCommand(sql))
            {
                // pk is partnerid 
                DB.AddInParameter(cmd, ParamPartnerID, DbType.String, partnerId.ToUpper());

                // The Data parameter is built by hand instead of through AddInParameter so that
                // FixNTextParameter can adjust it before it is added to the command.
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = ParamData;
                p.DbType = DbType.String;
                p.Value = xml;
                FixNTextParameter(p);
                cmd.Parameters.Add(p);

                // Any scalar result is ignored.
                DB.ExecuteScalar(cmd, tran);
            }
        }
        #endregion

        #region Constants
        /// <summary>
        /// SyncDataAccess uses this name to empty the table before a sync.
        /// </summary>
        public static string Table { get { return "PartnerSettings"; } }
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

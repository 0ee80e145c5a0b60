/*
 * Reads and writes each partner's business-area XML in encrypted form in the BusinessAreas table.
 * Every value passes through WelvolioSecurity with the instance's Keys. Those keys come from the
 * stored security record when the default constructor is used, or from a caller that supplies
 * them. Reads decrypt the Data column and wrap the text in a BusinessAreas entity. Writes
 * serialize the entity to XML, encrypt it and insert it inside the caller's transaction.
 */
using System.Data;
using System.Data.Common;
using System.Reflection;
using SybeNia.Common;
using SybeNia.Common.Entities;
using SybeNia.Common.Entities.Interfaces;

namespace SybeNia.Data
{
    public class BusinessAreaDataAccess : BaseDataAccess
    {
        public static string Table
        {
            get { return "BusinessAreas"; }
        }

        public BusinessAreaDataAccess()
        {
            // SecurityDataAccess.Get returns the stored key record, or creates and stores a new
            // one when the table is still empty.
            Keys = new SecurityDataAccess().Get();
        }

        public BusinessAreaDataAccess(ITripleDESCryptoKeys keys)
        {
            Keys = keys;
        }

        public BusinessAreas Get()
        {
            string partnerProfile = GetData();
            var Entity = new BusinessAreas(partnerProfile);
            return Entity;
        }

        private string GetData()
        {
            // With no filter, ExecuteScalar returns the Data of the first row only. On an empty
            // table it returns null, so the entity is built from an empty string.
            string Sql = string.Format("SELECT {0} FROM {1}", Fields.Data, Table);
            var encryptedText = DB.ExecuteScalar(CommandType.Text, Sql);
            if(encryptedText != null)
            {
                return WelvolioSecurity.DecryptString(encryptedText.ToString(), Keys);
            }
            return "";
        }

        public BusinessAreas Get(string partnerID)
        {
            string partnerProfile = GetData(partnerID);
            var Entity = new BusinessAreas(partnerProfile);
            return Entity;
        }

        private string GetData(string partnerID)
        {
            // The Fields members are formatted into the SQL as column names, so each member's name
            // must match its column.
            string Sql = string.Format("SELECT {0} FROM {1} WHERE {2} = {3}",
                            Fields.Data, Table, Fields.PartnerID, ParamPartnerID);

            object encryptedText;
            using(DbCommand cmd = DB.GetSqlStringCommand(Sql))
            {                
                DB.AddInParameter(cmd, ParamPartnerID, DbType.String, partnerID);
                encryptedText = DB.ExecuteScalar(cmd);
            }

            if(encryptedText != null)
            {
                return WelvolioSecurity.DecryptString(encryptedText.ToString(), Keys);
            }
            return "";
        }

        internal void Insert(string partnerId, BusinessAreas entity, DbTransaction tran)
        {
            // The INSERT lists no columns, so it depends on the table's column order being partner
            // ID first and data second.
            string Sql = string.Format("INSERT INTO {0} VALUES ({1}, {2})", Table, ParamPartnerID, ParamData);
            string encryptedText = WelvolioSecurity.EncryptString(entity.ToXml(), Keys);

            using(DbCommand cmd = DB.GetSqlStringCommand(Sql))
            {
                // Partner IDs are stored upper-cased.
                DB.AddInParameter(cmd, ParamPartnerID, DbType.String, partnerId.ToUpper());

                DbParameter param = cmd.CreateParameter();
                param.ParameterName = ParamData;
                param.DbType = DbType.String;
                param.Value = encryptedText;
                FixNTextParameter(param);
                cmd.Parameters.Add(param);

                // Running on the caller's transaction makes this insert commit or roll back
                // together with the caller's other writes.
                DB.ExecuteScalar(cmd, tran);
            }
        }

        #region Nested type: Fields

        [Obfuscation(Exclude = true)]
        private enum Fields
        {
            PartnerID,
            Data
        }

        #endregion
    }
}

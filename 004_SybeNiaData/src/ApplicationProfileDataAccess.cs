using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using SybeNia.Common.Entities;
using SybeNia.Common.Entities.Interfaces;

namespace SybeNia.Data
{
    /// <summary>
    /// Keeps each user's application settings as encrypted XML per user and application in the ApplicationProfile
    /// table.
    /// </summary>
    public class ApplicationProfileDataAccess : BaseDataAccess
    {
        public static string Table
        {
            get { return "ApplicationProfile"; }
        }

        public ApplicationProfileDataAccess()
        {
            Keys = new SecurityDataAccess().Get();
        }

        public ApplicationProfileDataAccess(ITripleDESCryptoKeys keys)
        {
            Keys = keys;
        }

        public ApplicationProfile[] Get(string userID, string appID)
        {
            List<ApplicationProfile> profiles = new List<ApplicationProfile>();
            string sql = string.Format("SELECT Data FROM {0} WHERE upper(UserId) = {1} AND upper(AppId) = {2}", Table, ParamUserID, ParamAppID);
            using (DbCommand cmd = DB.GetSqlStringCommand(sql))
            {
                DB.AddInParameter(cmd, ParamUserID, DbType.String, userID.ToUpper());
                DB.AddInParameter(cmd, ParamAppID, DbType.String, appID.ToUpper());
                using (IDataReader reader = DB.ExecuteReader(cmd))
                {
                    while (reader.Read())
                    {
                        string xml = WelvolioSecurity.DecryptString(reader.GetString(0), Keys);
                        profiles.Add(new ApplicationProfile(userID, appID, xml));
                    }
                }
            }
            return profiles.ToArray();
        }

        internal void Insert(ApplicationProfile entity, DbTransaction tran)
        {
            string sql = string.Format("INSERT INTO {0} VALUES ({1}, {2}, {3})", Table, ParamUserID, ParamAppID, ParamData);
            using (DbCommand cmd = DB.GetSqlStringCommand(sql))
            {
                DB.AddInParameter(cmd, ParamUserID, DbType.String, entity.UserID.ToUpper());
                DB.AddInParameter(cmd, ParamAppID, DbType.String, entity.AppID.ToUpper());

                DbParameter p = cmd.CreateParameter();
                p.ParameterName = ParamData;
                p.DbType = DbType.String;
                p.Value = WelvolioSecurity.EncryptString(entity.ToXml(), Keys);
                FixNTextParameter(p);
                cmd.Parameters.Add(p);

                DB.ExecuteNonQuery(cmd, tran);
            }
        }

        internal void ReencryptAllOtherUsersDataWithNewSecurityKeys(string userId, SybeNiaData sybeNiaDataOld, SybeNiaData sybeNiaDataNew, DbTransaction tran)
        {
            ReencryptUserApplicationRows(Table, userId, sybeNiaDataOld, sybeNiaDataNew, tran);
        }
    }
}

using System.Data;
using System.Data.Common;
using SybeNia.Common;
using SybeNia.Common.Entities;
using SybeNia.Common.Entities.Interfaces;

namespace SybeNia.Data
{
    /// <summary>
    /// Keeps, per user and application, the application's main application and the user's authorities (categories)
    /// as encrypted Application XML in the Authority table.
    /// </summary>
    public class AuthorityDataAccess : BaseDataAccess
    {
        public static string Table
        {
            get { return "Authority"; }
        }

        public AuthorityDataAccess()
        {
            Keys = new SecurityDataAccess().Get();
        }

        public AuthorityDataAccess(ITripleDESCryptoKeys keys)
        {
            Keys = keys;
        }

        /// <summary>
        /// True when the user holds the application.
        /// </summary>
        public bool Validate(string userId, string appId)
        {
            return GetData(userId, appId) != null;
        }

        public AuthorizationProfile GetAuthorization(string userId, string appId)
        {
            AuthorizationProfile profile = new AuthorizationProfile(userId, appId);
            string xml = GetData(userId, appId);
            if (xml != null)
            {
                Application application = new Application(xml);
                profile.MainApplication = application.MainApplication;
                profile.Authorities = application.Authorities;
            }
            return profile;
        }

        /// <summary>
        /// The user's applications under the given main application, each with its authorities and settings.
        /// </summary>
        public Applications GetApplications(string userId, string mainApplication)
        {
            Applications applications = new Applications();
            string sql = string.Format("SELECT AppId, Data FROM {0} WHERE upper(UserId) = {1}", Table, ParamUserID);
            using (DbCommand cmd = DB.GetSqlStringCommand(sql))
            {
                DB.AddInParameter(cmd, ParamUserID, DbType.String, userId.ToUpper());
                using (IDataReader reader = DB.ExecuteReader(cmd))
                {
                    while (reader.Read())
                    {
                        string xml = WelvolioSecurity.DecryptString(reader.GetString(1), Keys);
                        if (XmlUtils.ExtractInner(xml, "MainApplication").ToUpper() != mainApplication.ToUpper())
                            continue;

                        ApplicationProfile[] profiles = new ApplicationProfileDataAccess(Keys).Get(userId, reader.GetString(0));
                        if (profiles.Length > 0)
                            xml = xml.Insert(xml.LastIndexOf(TagUtils.End("Application")), profiles[0].ToXml());
                        applications.Add(new Application(xml));
                    }
                }
            }
            return applications;
        }

        private string GetData(string userId, string appId)
        {
            string sql = string.Format("SELECT Data FROM {0} WHERE upper(UserId) = {1} AND upper(AppId) = {2}", Table, ParamUserID, ParamAppID);
            object o;
            using (DbCommand cmd = DB.GetSqlStringCommand(sql))
            {
                DB.AddInParameter(cmd, ParamUserID, DbType.String, userId.ToUpper());
                DB.AddInParameter(cmd, ParamAppID, DbType.String, appId.ToUpper());
                o = DB.ExecuteScalar(cmd);
            }
            if (o != null)
                return WelvolioSecurity.DecryptString(o.ToString(), Keys);
            return null;
        }

        internal void Insert(AuthorizationProfile entity, DbTransaction tran)
        {
            string xml = TagUtils.Start("Application")
                + TagUtils.Start("ApplicationId") + entity.AppID + TagUtils.End("ApplicationId")
                + TagUtils.Start("MainApplication") + entity.MainApplication + TagUtils.End("MainApplication")
                + entity.Authorities.ToXml()
                + TagUtils.End("Application");

            string sql = string.Format("INSERT INTO {0} VALUES ({1}, {2}, {3})", Table, ParamUserID, ParamAppID, ParamData);
            using (DbCommand cmd = DB.GetSqlStringCommand(sql))
            {
                DB.AddInParameter(cmd, ParamUserID, DbType.String, entity.UserID.ToUpper());
                DB.AddInParameter(cmd, ParamAppID, DbType.String, entity.AppID.ToUpper());

                DbParameter p = cmd.CreateParameter();
                p.ParameterName = ParamData;
                p.DbType = DbType.String;
                p.Value = WelvolioSecurity.EncryptString(xml, Keys);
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

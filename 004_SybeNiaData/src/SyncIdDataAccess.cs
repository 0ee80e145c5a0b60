/*
 * Stores and reads the partner's sync record: one row per sync type, holding the encrypted sync
 * ID, its creation date and a last-usage date. Each date is stored as an encrypted "yyyy-MM-dd
 * HH:mm:ss" string in invariant culture. All public methods work on the Partner type.
 * SyncDataAccess inserts the row inside its sync transaction. The readers decrypt with the
 * instance's keys and return an empty string or DateTime.MinValue when there is no row.
 */
using System;
using System.Data.Common;
using System.Globalization;
using SybeNia.Common.Entities.Interfaces;
using SybeNia.Data.Factories;
using System.Reflection;
using System.Data;

namespace SybeNia.Data
{
    #region SyncIdDataAccess
    public class SyncIdDataAccess : BaseDataAccess
    {
        #region Properties
        #endregion
        #region CRUD
        #region Constructors
        public SyncIdDataAccess()
        {
            Keys = new SecurityDataAccess().Get();
        }

        public SyncIdDataAccess(ITripleDESCryptoKeys keys)
        {
            Keys = keys;
        }
        #endregion
        #region Methods
        public string Get()
        {
            return GetData(SyncType.Partner);
        }

        /// <summary>
        /// This datetime is the CREATION date/time of the syncId INSERTION into DB.
        /// </summary>
        /// <returns></returns>
        public DateTime GetDate()
        {
            return GetDate(SyncType.Partner);
        }

        /// <summary>
        /// Return the latest usage date/time.
        /// </summary>
        /// <returns></returns>
        public DateTime GetLastUsageDate()
        {
            return GetLastUsageDate(SyncType.Partner);
        }

        /// <summary>
        /// Reset the usage date/time to todays time.
        /// </summary>
        public void ResetLastUsageDate()
        {
            ResetLastUsageDate(SyncType.Partner);
        }

        #region Helpers from migration from master
        private string GetData(SyncType sync)
        {
            // The sync type is formatted into the SQL by its enum name, for example WHERE
            // TYPE='Partner'.
            string sql = string.Format("SELECT {0} FROM {1} WHERE TYPE='{2}'",
                Fields.Data, Table, sync);

            object o = DB.ExecuteScalar(CommandType.Text, sql);
            if (o != null)
                return WelvolioSecurity.DecryptString(o.ToString(), Keys);
            return "";
        }

        /// <summary>
        /// Parsed with DateTimeStyles.None, so the result has an unspecified Kind. SyncDataAccess
        /// stores local time in this column.
        /// </summary>
        private DateTime GetDate(SyncType sync)
        {
            string sql = string.Format("SELECT {0} FROM {1} WHERE TYPE='{2}'",
                Fields.Date, Table, sync);

            object o = DB.ExecuteScalar(CommandType.Text, sql);
            // MinValue is returned when there is no row, and also when the decrypted text does not
            // match the format, because TryParseExact sets its output to MinValue on failure.
            DateTime retDate = DateTime.MinValue;
            if (o != null)
            {
                string s = WelvolioSecurity.DecryptString(o.ToString(), Keys);
                // Use InvariantCulture to have a universal format
                DateTime.TryParseExact(s, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out retDate);
            }
            return retDate;
        }
        /// <summary>
        /// AssumeUniversal matches the UTC value written by Insert and ResetLastUsageDate. Without
        /// AdjustToUniversal, the parsed value comes back converted to local time.
        /// </summary>
        private DateTime GetLastUsageDate(SyncType sync)
        {
            string sql = string.Format("SELECT {0} FROM {1} WHERE TYPE='{2}'",
                Fields.LastUsageDate, Table, sync);

            object o = DB.ExecuteScalar(CommandType.Text, sql);
            DateTime retDate = DateTime.MinValue;
            if (o != null)
            {
                string s = WelvolioSecurity.DecryptString(o.ToString(), Keys);
                // Use InvariantCulture to have a universal format
                DateTime.TryParseExact(s, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out retDate);
            }
            return retDate;
        }
        /// <summary>
        /// Updates every row of the given type with the current UTC time. This runs outside any
        /// transaction.
        /// </summary>
        private void ResetLastUsageDate(SyncType sync)
        {
            string sql = string.Format("UPDATE {0} SET {1} = {2} WHERE TYPE='{3}'",
                                        Table, Fields.LastUsageDate, ParamLastUsageDate, sync);
            using (DbCommand cmd = DB.GetSqlStringCommand(sql))
            {
                string encryptedSyncDate = WelvolioSecurity.EncryptString(DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), Keys);
                DB.AddInParameter(cmd, ParamLastUsageDate, DbType.String, encryptedSyncDate);
                DB.ExecuteNonQuery(cmd);
            }
        }
        #endregion
        /// <summary>
        /// The type is written as Partner. Date holds the sync time passed in, and LastUsageDate
        /// starts at the current UTC time. The invariant-culture format lets GetDate and
        /// GetLastUsageDate parse these values back exactly; HH is a 24-hour clock, so 3 pm is
        /// stored as 15.
        /// </summary>
        internal void Insert(string syncId, DateTime date, DbTransaction tran)
        {
            string sql = string.Format("INSERT INTO {0}(Type, Data, Date, LastUsageDate) VALUES ({1}, {2}, {3}, {4})",
                Table,
                ParamType,
                ParamData,
                ParamDate,
                ParamLastUsageDate);
            
            string s = WelvolioSecurity.EncryptString(syncId, Keys);
            string dt = WelvolioSecurity.EncryptString(date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), Keys);
            string luDt = WelvolioSecurity.EncryptString(DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), Keys);
            using (DbCommand cmd = DB.GetSqlStringCommand(sql))
            {
                DB.AddInParameter(cmd, ParamType, DbType.String, SyncType.Partner);
                DB.AddInParameter(cmd, ParamDate, DbType.String, dt);
                DB.AddInParameter(cmd, ParamLastUsageDate, DbType.String, luDt);

                // Data is added by hand so that FixNTextParameter can adjust the parameter before
                // it is attached.
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = ParamData;
                p.DbType = DbType.String;
                p.Value = s;
                FixNTextParameter(p);
                cmd.Parameters.Add(p);

                DB.ExecuteNonQuery(cmd, tran);
            }
        }
        #endregion
        #endregion
        #region Constants
        /// <summary>
        /// SyncDataAccess uses this name to empty the table during a sync.
        /// </summary>
        public static string Table { get { return "SyncId"; } }
        #endregion
        #region Enums
        [Obfuscation(Exclude = true)]
        private enum Fields
        {
            Data,
            Date,
            LastUsageDate
        }
        #endregion
    }
    /// <summary>
    /// The readers match the TYPE column against the value's name, so the names of these values
    /// matter.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public enum SyncType
    {
        Partner,
        UserCategory,
    }
    #endregion
}

/*
 * Brings the local database schema up to date by reading a version number from a one-row Version
 * table and applying the steps for later versions. A missing Version table or column is treated as
 * version 0. Each step checks INFORMATION_SCHEMA before altering anything, so it can run again on
 * a partly upgraded database. After its schema changes, a step records its version through
 * SetDatabaseVersion, which updates the existing row or inserts the first one.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace SybeNia.Data
{
    class DatabaseUpgrade
    {
        internal void UpgradeDatabase(Database database)
        {
            // gets the current database version
            int CurrentVersion = GetDatabaseVersion(database);

            // inspect the current database version and apply the upgrade scripts
            switch(CurrentVersion)
            {
                // Only version 0 has a case; any other stored version falls out of the switch and
                // nothing is changed.
                case 0:
                    UpgradeToVersion1(database);
                    break;
            }
        }

        private void UpgradeToVersion1(Database database)
        {
            // We have to add LastUsageDate to SyncId
            if(!IsColumnExists(database, "SyncId", "LastUsageDate"))
            {
                // Runs only when the column is absent, so a database that already has
                // LastUsageDate is left as it is.
                using(DbCommand cmd = database.GetSqlStringCommand("ALTER TABLE SyncId ADD COLUMN LastUsageDate ntext NULL"))
                {
                    database.ExecuteScalar(cmd);
                }
            }
            // Creating Version here gives SetDatabaseVersion a table to write to at the end of the
            // step.
            if(!IsTableExists(database, "Version"))
            {
                // We have to create the Version table
                using(DbCommand cmd = database.GetSqlStringCommand("CREATE TABLE Version (DatabaseVersion int NOT NULL)"))
                {
                    database.ExecuteNonQuery(cmd);
                }
            }
            // Handles a Version table that exists without its DatabaseVersion column.
            if(!IsColumnExists(database, "Version", "DatabaseVersion"))
            {
                // We have to add DatabaseVersion to Version
                using(DbCommand cmd = database.GetSqlStringCommand("ALTER TABLE Version ADD COLUMN DatabaseVersion int NOT NULL"))
                {
                    database.ExecuteNonQuery(cmd);
                }
            }

            // update the database version 
            SetDatabaseVersion(database, 1);
        }

        private bool IsColumnExists(Database database, string tableName, string columnName)
        {
            // The query returns 1 when a matching column exists and no row otherwise.
            string sql = "SELECT 1 FROM Information_SCHEMA.columns WHERE Table_name=@TableName and column_name=@ColumnName";
            using(DbCommand cmd = database.GetSqlStringCommand(sql))
            {
                database.AddInParameter(cmd, "TableName", DbType.String, tableName);
                database.AddInParameter(cmd, "ColumnName", DbType.String, columnName);
                var result = database.ExecuteScalar(cmd);
                // ExecuteScalar gives null when the query returns no rows, which is the "absent"
                // case.
                return result != null && !System.Convert.IsDBNull(result);
            }
        }

        private bool IsTableExists(Database database, string tableName)
        {
            string sql = "SELECT 1 FROM Information_SCHEMA.tables WHERE Table_name=@TableName";
            using(DbCommand cmd = database.GetSqlStringCommand(sql))
            {
                database.AddInParameter(cmd, "TableName", DbType.String, tableName);
                var result = database.ExecuteScalar(cmd);
                return result != null && !System.Convert.IsDBNull(result);
            }
        }

        private int GetDatabaseVersion(Database database)
        {
            // Both checks come first because selecting DatabaseVersion from a missing table or
            // column would throw.
            if(!IsTableExists(database, "Version") || !IsColumnExists(database, "Version", "DatabaseVersion"))
            {
                // If we don't have any version table or the table does not have any database version
                // then we should start upgrading our steps. 
                return 0;
            }

            using(DbCommand cmd = database.GetSqlStringCommand("SELECT DatabaseVersion FROM Version"))
            {
                var result = database.ExecuteScalar(cmd);
                // An empty table or a null value counts as version 0. The cast to int relies on
                // the column being int, which the CREATE statement ensures.
                int version = result == null || System.Convert.IsDBNull(result) ? 0 : (int)result;
                return version;
            }
        }

        private void SetDatabaseVersion(Database database, int version)
        {
            bool updateVersion = false;
            using(DbCommand cmd = database.GetSqlStringCommand("SELECT DatabaseVersion FROM Version"))
            {
                var result = database.ExecuteScalar(cmd);
                // Whether a row exists decides between UPDATE and INSERT, so the table keeps a
                // single row.
                updateVersion = result != null && !System.Convert.IsDBNull(result);
            }
            if(updateVersion)
            {
                // we have to update the version
                using(DbCommand cmd = database.GetSqlStringCommand("UPDATE Version SET DatabaseVersion = @DatabaseVersion"))
                {
                    database.AddInParameter(cmd, "DatabaseVersion", DbType.Int32, version);
                    database.ExecuteNonQuery(cmd);
                }
            }
            else
            {
                // we have to add a new one
                using(DbCommand cmd = database.GetSqlStringCommand("INSERT INTO Version (DatabaseVersion) VALUES (@DatabaseVersion)"))
                {
                    database.AddInParameter(cmd, "DatabaseVersion", DbType.Int32, version);
                    database.ExecuteNonQuery(cmd);
                }
            }
        }
    }
}

using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using SybeNia.Common;

namespace SybeNia.Data.Factories
{
    /// <summary>
    /// Gives the database of the local store: the connection string named by the SybeNia_ConfigSection key
    /// DatabaseInstance, over its ADO.NET provider. On first use an empty database gets its tables, and
    /// DatabaseUpgrade brings the schema up to date. Key columns compare without case, as the
    /// SQL Server family's default collation does (the SQL here is written for SQLite).
    /// </summary>
    public static class DatabaseFactory
    {
        private static readonly object Locker = new object();
        private static Database database;

        private static readonly string[] Tables =
        {
            "CREATE TABLE SybeNiaData (Data ntext NULL)",
            "CREATE TABLE Synchronization (Data ntext NULL)",
            "CREATE TABLE SyncId (Type nvarchar(20) COLLATE NOCASE NOT NULL, Data ntext NULL, Date ntext NULL)",
            "CREATE TABLE PartnerProfile (PartnerId nvarchar(50) COLLATE NOCASE NOT NULL, Data ntext NULL)",
            "CREATE TABLE PartnerSettings (PartnerId nvarchar(50) COLLATE NOCASE NOT NULL, Data ntext NULL)",
            "CREATE TABLE BusinessAreas (PartnerID nvarchar(50) COLLATE NOCASE NOT NULL, Data ntext NULL)",
            "CREATE TABLE UserProfile (UserId nvarchar(50) COLLATE NOCASE NOT NULL, Data ntext NULL)",
            "CREATE TABLE NavigationStructure (UserId nvarchar(50) COLLATE NOCASE NOT NULL, Data ntext NULL)",
            "CREATE TABLE UserCategoryMatrix (Data ntext NULL)",
            "CREATE TABLE ApplicationProfile (UserId nvarchar(50) COLLATE NOCASE NOT NULL, AppId nvarchar(50) COLLATE NOCASE NOT NULL, Data ntext NULL)",
            "CREATE TABLE Authority (UserId nvarchar(50) COLLATE NOCASE NOT NULL, AppId nvarchar(50) COLLATE NOCASE NOT NULL, Data ntext NULL)",
            "CREATE TABLE ApplicationIdentity (Data ntext NULL)",
        };

        public static Database CreateDatabase()
        {
            lock (Locker)
            {
                if (database == null)
                {
                    string instance = ConfigSettings.Get(ConfigSettings.Keys.DatabaseInstance);
                    ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[instance];
                    if (settings == null)
                    {
                        throw new ConfigurationErrorsException("No connection string named '" + instance + "' (SybeNia_ConfigSection DatabaseInstance).");
                    }
                    Database created = new GenericDatabase(settings.ConnectionString, DbProviderFactories.GetFactory(settings.ProviderName));
                    CreateTables(created);
                    new DatabaseUpgrade().UpgradeDatabase(created);
                    database = created;
                }
                return database;
            }
        }

        private static void CreateTables(Database db)
        {
            using (DbCommand cmd = db.GetSqlStringCommand("SELECT 1 FROM Information_SCHEMA.tables WHERE Table_name=@TableName"))
            {
                db.AddInParameter(cmd, "TableName", DbType.String, "SybeNiaData");
                if (db.ExecuteScalar(cmd) != null)
                {
                    return;
                }
            }
            using (DbConnection cnn = db.CreateConnection())
            {
                cnn.Open();
                using (DbTransaction tran = cnn.BeginTransaction())
                {
                    foreach (string sql in Tables)
                    {
                        db.ExecuteNonQuery(tran, CommandType.Text, sql);
                    }
                    tran.Commit();
                }
            }
        }
    }
}

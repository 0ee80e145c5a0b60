// Part of the Enterprise Library Data stand-in: lets the SQL Server style SQL that the callers send run on the
// engine used here. On SQLite (Mono.Data.Sqlite) a connection opened for a command that reads INFORMATION_SCHEMA
// gets INFORMATION_SCHEMA.tables/columns (Table_name, column_name) as live views over SQLite's own catalog, in an
// attached in-memory schema.
using System;
using System.Data.Common;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    internal static class SqlDialect
    {
        private static readonly string[] SqliteInformationSchema =
        {
            "ATTACH DATABASE ':memory:' AS Information_SCHEMA",
            "CREATE VIEW Information_SCHEMA.tables AS SELECT name AS Table_name FROM pragma_table_list WHERE schema = 'main' AND type = 'table'",
            "CREATE VIEW Information_SCHEMA.columns AS SELECT t.name AS Table_name, c.name AS column_name FROM pragma_table_list AS t, pragma_table_info(t.name, t.schema) AS c WHERE t.schema = 'main' AND t.type = 'table'",
        };

        internal static void Prepare(DbConnection connection, DbCommand command)
        {
            if (connection.GetType().FullName != "Mono.Data.Sqlite.SqliteConnection"
                || command.CommandText.IndexOf("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase) < 0)
            {
                return;
            }
            foreach (string sql in SqliteInformationSchema)
            {
                using (DbCommand attach = connection.CreateCommand())
                {
                    attach.CommandText = sql;
                    attach.ExecuteNonQuery();
                }
            }
        }
    }
}

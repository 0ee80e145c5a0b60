// Part of the Enterprise Library Data stand-in: lets the SQL Server style SQL that the callers send run on the
// engine used here. On SQLite (Mono.Data.Sqlite) each opened connection gets INFORMATION_SCHEMA.tables/columns
// (Table_name, column_name) as live views over SQLite's own catalog, in an attached in-memory schema.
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

        internal static void OnOpened(DbConnection connection)
        {
            if (connection.GetType().FullName != "Mono.Data.Sqlite.SqliteConnection")
            {
                return;
            }
            foreach (string sql in SqliteInformationSchema)
            {
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}

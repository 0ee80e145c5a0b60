// Stand-in for Enterprise Library Data Access Application Block's Database (Microsoft.Practices.EnterpriseLibrary.Data),
// which no package registry here serves. Only the members SybeNia.Data calls, over an ADO.NET DbProviderFactory:
// each call without a transaction opens its own connection (a reader keeps it until the reader is closed); a call
// with a transaction runs on that transaction's connection.
using System;
using System.Data;
using System.Data.Common;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public abstract class Database
    {
        private readonly string connectionString;
        private readonly DbProviderFactory dbProviderFactory;

        protected Database(string connectionString, DbProviderFactory dbProviderFactory)
        {
            if (string.IsNullOrEmpty(connectionString)) throw new ArgumentException("connectionString");
            if (dbProviderFactory == null) throw new ArgumentNullException("dbProviderFactory");
            this.connectionString = connectionString;
            this.dbProviderFactory = dbProviderFactory;
        }

        public string ConnectionString
        {
            get { return connectionString; }
        }

        public DbProviderFactory DbProviderFactory
        {
            get { return dbProviderFactory; }
        }

        public virtual DbConnection CreateConnection()
        {
            DbConnection connection = dbProviderFactory.CreateConnection();
            connection.ConnectionString = connectionString;
            return connection;
        }

        public DbCommand GetSqlStringCommand(string query)
        {
            if (string.IsNullOrEmpty(query)) throw new ArgumentException("query");
            DbCommand command = dbProviderFactory.CreateCommand();
            command.CommandType = CommandType.Text;
            command.CommandText = query;
            return command;
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = BuildParameterName(name);
            parameter.DbType = dbType;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        public virtual string BuildParameterName(string name)
        {
            return name.StartsWith("@", StringComparison.Ordinal) ? name : "@" + name;
        }

        public object ExecuteScalar(DbCommand command)
        {
            using (DbConnection connection = OpenConnection(command))
            {
                command.Connection = connection;
                command.Transaction = null;
                return command.ExecuteScalar();
            }
        }

        public object ExecuteScalar(DbCommand command, DbTransaction transaction)
        {
            PrepareCommand(command, transaction);
            return command.ExecuteScalar();
        }

        public object ExecuteScalar(CommandType commandType, string commandText)
        {
            using (DbCommand command = CreateCommand(commandType, commandText))
            {
                return ExecuteScalar(command);
            }
        }

        public int ExecuteNonQuery(DbCommand command)
        {
            using (DbConnection connection = OpenConnection(command))
            {
                command.Connection = connection;
                command.Transaction = null;
                return command.ExecuteNonQuery();
            }
        }

        public int ExecuteNonQuery(DbCommand command, DbTransaction transaction)
        {
            PrepareCommand(command, transaction);
            return command.ExecuteNonQuery();
        }

        public int ExecuteNonQuery(CommandType commandType, string commandText)
        {
            using (DbCommand command = CreateCommand(commandType, commandText))
            {
                return ExecuteNonQuery(command);
            }
        }

        public int ExecuteNonQuery(DbTransaction transaction, CommandType commandType, string commandText)
        {
            using (DbCommand command = CreateCommand(commandType, commandText))
            {
                return ExecuteNonQuery(command, transaction);
            }
        }

        public IDataReader ExecuteReader(DbCommand command)
        {
            DbConnection connection = OpenConnection(command);
            try
            {
                command.Connection = connection;
                command.Transaction = null;
                return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                connection.Close();
                throw;
            }
        }

        public IDataReader ExecuteReader(DbCommand command, DbTransaction transaction)
        {
            PrepareCommand(command, transaction);
            return command.ExecuteReader();
        }

        private DbCommand CreateCommand(CommandType commandType, string commandText)
        {
            DbCommand command = dbProviderFactory.CreateCommand();
            command.CommandType = commandType;
            command.CommandText = commandText;
            return command;
        }

        private DbConnection OpenConnection(DbCommand command)
        {
            DbConnection connection = CreateConnection();
            connection.Open();
            SqlDialect.Prepare(connection, command);
            return connection;
        }

        private static void PrepareCommand(DbCommand command, DbTransaction transaction)
        {
            if (transaction == null) throw new ArgumentNullException("transaction");
            command.Connection = transaction.Connection;
            command.Transaction = transaction;
        }
    }

    public class GenericDatabase : Database
    {
        public GenericDatabase(string connectionString, DbProviderFactory dbProviderFactory)
            : base(connectionString, dbProviderFactory)
        {
        }
    }
}

// Stand-in for Enterprise Library Data's Database: only the members the project calls. The
// commands run through MySqlConnector against the server named by the connection string.
using System;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    /// <summary>
    /// A database named by a connection string; creates commands and connections and runs them.
    /// </summary>
    public class Database
    {
        private readonly string _ConnectionString;

        public Database(string connectionString)
        {
            if (connectionString == null) throw new ArgumentNullException("connectionString");
            _ConnectionString = connectionString;
        }

        public string ConnectionString
        {
            get { return _ConnectionString; }
        }

        public DbConnection CreateConnection()
        {
            return new MySqlConnection(_ConnectionString);
        }

        public DbCommand GetSqlStringCommand(string query)
        {
            return new MySqlCommand(query) { CommandType = CommandType.Text };
        }

        /// <summary>
        /// A procedure name longer than MariaDB's identifier limit (64 characters; SQL Server's is
        /// 128) stands in db/ cut to that length.
        /// </summary>
        public DbCommand GetStoredProcCommand(string storedProcedureName)
        {
            if (storedProcedureName.Length > 64) storedProcedureName = storedProcedureName.Substring(0, 64);
            return new MySqlCommand(storedProcedureName) { CommandType = CommandType.StoredProcedure };
        }

        /// <summary>
        /// Assigns the values by position to the parameters the server reports for the procedure.
        /// </summary>
        public DbCommand GetStoredProcCommand(string storedProcedureName, params object[] parameterValues)
        {
            MySqlCommand cmd = (MySqlCommand)GetStoredProcCommand(storedProcedureName);
            using (MySqlConnection connection = (MySqlConnection)CreateConnection())
            {
                connection.Open();
                cmd.Connection = connection;
                MySqlCommandBuilder.DeriveParameters(cmd);
                cmd.Connection = null;
            }
            int valueIndex = 0;
            foreach (MySqlParameter parameter in cmd.Parameters)
            {
                if (parameter.Direction == ParameterDirection.ReturnValue) continue;
                if (parameterValues == null || valueIndex >= parameterValues.Length) break;
                parameter.Value = parameterValues[valueIndex++] ?? DBNull.Value;
            }
            return cmd;
        }

        public void AddParameter(DbCommand command, string name, DbType dbType, int size, ParameterDirection direction,
            bool nullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.DbType = dbType;
            parameter.Size = size;
            parameter.Direction = direction;
            parameter.IsNullable = nullable;
            parameter.Precision = precision;
            parameter.Scale = scale;
            parameter.SourceColumn = sourceColumn;
            parameter.SourceVersion = sourceVersion;
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            AddParameter(command, name, dbType, 0, ParameterDirection.Input, true, 0, 0, string.Empty, DataRowVersion.Default, value);
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType)
        {
            AddInParameter(command, name, dbType, null);
        }

        public void AddOutParameter(DbCommand command, string name, DbType dbType, int size)
        {
            AddParameter(command, name, dbType, size, ParameterDirection.Output, true, 0, 0, string.Empty, DataRowVersion.Default, DBNull.Value);
        }

        public object GetParameterValue(DbCommand command, string name)
        {
            return command.Parameters[name].Value;
        }

        public void SetParameterValue(DbCommand command, string name, object value)
        {
            command.Parameters[name].Value = value ?? DBNull.Value;
        }

        public DbDataAdapter GetDataAdapter()
        {
            return new MySqlDataAdapter();
        }

        public int ExecuteNonQuery(DbCommand command)
        {
            using (DbConnection connection = OpenConnection(command))
            {
                return command.ExecuteNonQuery();
            }
        }

        public int ExecuteNonQuery(DbCommand command, DbTransaction transaction)
        {
            Bind(command, transaction);
            return command.ExecuteNonQuery();
        }

        public object ExecuteScalar(DbCommand command)
        {
            using (DbConnection connection = OpenConnection(command))
            {
                return command.ExecuteScalar();
            }
        }

        public object ExecuteScalar(DbCommand command, DbTransaction transaction)
        {
            Bind(command, transaction);
            return command.ExecuteScalar();
        }

        public DataSet ExecuteDataSet(DbCommand command)
        {
            using (DbConnection connection = OpenConnection(command))
            {
                return Fill(command);
            }
        }

        public DataSet ExecuteDataSet(DbCommand command, DbTransaction transaction)
        {
            Bind(command, transaction);
            return Fill(command);
        }

        /// <summary>
        /// The reader closes its own connection when it is closed.
        /// </summary>
        public IDataReader ExecuteReader(DbCommand command)
        {
            DbConnection connection = OpenConnection(command);
            try
            {
                return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                connection.Dispose();
                throw;
            }
        }

        public IDataReader ExecuteReader(DbCommand command, DbTransaction transaction)
        {
            Bind(command, transaction);
            return command.ExecuteReader();
        }

        private DbConnection OpenConnection(DbCommand command)
        {
            DbConnection connection = CreateConnection();
            connection.Open();
            command.Connection = connection;
            AddOmittedProcedureParameters(command);
            return connection;
        }

        /// <summary>
        /// SQL Server procedures give parameters defaults, MariaDB procedures cannot: each
        /// parameter the procedure declares and the caller left out is sent as NULL.
        /// </summary>
        private static void AddOmittedProcedureParameters(DbCommand command)
        {
            if (command.CommandType != CommandType.StoredProcedure) return;
            MySqlCommand declared = new MySqlCommand(command.CommandText, (MySqlConnection)command.Connection,
                (MySqlTransaction)command.Transaction) { CommandType = CommandType.StoredProcedure };
            MySqlCommandBuilder.DeriveParameters(declared);
            foreach (MySqlParameter parameter in declared.Parameters)
            {
                if (parameter.Direction == ParameterDirection.ReturnValue) continue;
                string name = parameter.ParameterName.TrimStart('@');
                if (command.Parameters.Contains(name) || command.Parameters.Contains("@" + name)) continue;
                command.Parameters.Add(new MySqlParameter(name, DBNull.Value) { Direction = parameter.Direction });
            }
        }

        private static void Bind(DbCommand command, DbTransaction transaction)
        {
            if (transaction == null) throw new ArgumentNullException("transaction");
            command.Connection = transaction.Connection;
            command.Transaction = transaction;
            AddOmittedProcedureParameters(command);
        }

        private DataSet Fill(DbCommand command)
        {
            DataSet dataSet = new DataSet();
            using (DbDataAdapter adapter = GetDataAdapter())
            {
                adapter.SelectCommand = command;
                adapter.Fill(dataSet);
            }
            return dataSet;
        }
    }
}

using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Dorrezo.Common.Data {
	/// <summary>
	/// Wraps the Enterprise Library Database system. This context
	/// handles transactions as well.
	/// </summary>
	public class DbContext : IDisposable {
		/// <summary>
		/// The context's own connection is opened lazily and used for transactions, readers and
		/// adapters. Non-query, data set and scalar calls outside a transaction let the Database
		/// use a connection of its own.
		/// </summary>
		protected Database Db;
		private DbConnection _Connection;
		private DbTransaction _Transaction;
		private bool _Disposed = false;
		private bool _ExternalTransaction = false;

		/// <summary>
		/// Initializes a new instance of the <see cref="DbContext"/> class.
		/// </summary>
		protected DbContext(string appSettingsKey) {
			// The app setting's value, not the key, is the name of the database instance to
			// create.
			Db = DatabaseFactory.CreateDatabase(ConfigurationManager.AppSettings[appSettingsKey]);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DbContext"/> class.
		/// The Context object uses the default configuration.
		/// </summary>
		public DbContext() : this("databaseInstance") { }

		/// <summary>
		/// Creates a context object with an existing transaction.
		/// </summary>
		/// <param name="database"></param>
		/// <param name="transaction"></param>
		internal DbContext(Database database, DbTransaction transaction) {
			if (database == null) {
				throw new ArgumentNullException("database");
			}
			if (transaction == null) {
				throw new ArgumentNullException("transaction");
			}

			Db = database;
			_Transaction = transaction;
			_Connection = transaction.Connection;
			_ExternalTransaction = true;
		}

		protected bool Disposed {
			get { return _Disposed; }
		}

		/// <summary>
		/// The finalizer only marks the context as disposed. The connection and transaction are
		/// released only through Dispose().
		/// </summary>
		~DbContext() {
			Dispose(false);
		}
		protected virtual void Dispose(bool disposing) {
			if (!_Disposed) {
				if (disposing) {
					if (_Connection != null && !_ExternalTransaction) {
						// In debug builds this flags a context disposed mid-transaction. Release
						// builds just roll back.
						System.Diagnostics.Debug.Assert(_Transaction == null, "There is an open transaction !!");
						// Rollback comes before the connection is disposed, while the transaction
						// can still be ended explicitly.
						if (_Transaction != null) { // Rollback
							_Transaction.Rollback();
							CloseTransaction();
						}
						_Connection.Dispose();
					}
				}
				_Disposed = true;
			}
		}

		/// <summary>
		/// Clearing the field makes InTransaction false, so a new transaction can begin on the same
		/// connection.
		/// </summary>
		private void CloseTransaction() {
			_Transaction.Dispose();
			_Transaction = null;
		}

		/// <summary>
		/// Begins a transaction with ReadCommitted semantics.
		/// </summary>
		public void BeginTransaction() {
			BeginTransaction(IsolationLevel.ReadCommitted);
		}

		/// <summary>
		/// Begins a transaction with the specified block level.
		/// </summary>
		/// <param name="blockLevel">The block level.</param>
		public void BeginTransaction(IsolationLevel blockLevel) {
			// Nested transactions are not supported; a second BeginTransaction throws.
			if (_Transaction != null)
				throw new DbContextException(SR.TransactionOpenException);

			EnsureOpenConnection();

			if (_Connection == null)
				throw new NoConnectionException(SR.ConnectionIsNullException);
			// EnsureOpenConnection never reopens an existing connection, so a connection that was
			// closed is caught here.
			if (_Connection.State != ConnectionState.Open)
				throw new NoConnectionException(SR.ConnectionNotOpenException);

			_Transaction = _Connection.BeginTransaction(blockLevel);
		}

		/// <summary>
		/// Creates and opens at most one connection per context and reuses it afterwards.
		/// </summary>
		public void EnsureOpenConnection() {
			if (_Connection == null) {
				_Connection = Db.CreateConnection();
				_Connection.Open();
			}
		}

		/// <summary>
		/// Commits the transaction.
		/// </summary>
		public void Commit() {
			if (_Transaction == null)
				throw new DbContextException(SR.TransactionNotOpenException);
			if (_Connection == null)
				throw new NoConnectionException(SR.ConnectionIsNullException);
			if (_Connection.State != ConnectionState.Open)
				throw new NoConnectionException(SR.ConnectionNotOpenException);

			// If Commit throws, the transaction stays set, InTransaction remains true, and Dispose
			// will try to roll it back.
			_Transaction.Commit();
			CloseTransaction();
		}

		/// <summary>
		/// Rolls back the last transaction.
		/// </summary>
		public void Rollback() {
			if (_Transaction == null)
				throw new DbContextException(SR.TransactionNotOpenException);
			if (_Connection == null)
				throw new NoConnectionException(SR.ConnectionIsNullException);
			if (_Connection.State != ConnectionState.Open)
				throw new NoConnectionException(SR.ConnectionNotOpenException);

			_Transaction.Rollback();
			CloseTransaction();
		}

		/// <summary>
		/// Returns true, if in a transaction. Returns false if not.
		/// </summary>
		public bool InTransaction {
			get { return _Transaction != null; }
		}

		/// <summary>
		/// Throws a DbContextException if not in a running transaction.
		/// </summary>
		public void CheckRequiredTransaction() {
			if (!InTransaction)
				throw new DbContextException(SR.TransactionRequiredException);
		}

		/// <summary>
		/// Executes the non query.
		/// </summary>
		/// <param name="cmd">The CMD.</param>
		/// <returns></returns>
		public int ExecuteNonQuery(IDBCommandWrapper cmd) {
			// Inside a transaction the command runs on the transaction's connection; outside, the
			// Database opens and closes a connection for this call.
			if (InTransaction)
				return Db.ExecuteNonQuery(cmd.Command, _Transaction);
			else
				return Db.ExecuteNonQuery(cmd.Command);
		}

		/// <summary>
		/// Executes the data set.
		/// </summary>
		/// <param name="cmd">The CMD.</param>
		/// <returns></returns>
		public DataSet ExecuteDataSet(IDBCommandWrapper cmd) {
			if (InTransaction)
				return Db.ExecuteDataSet(cmd.Command, _Transaction);
			else
				return Db.ExecuteDataSet(cmd.Command);
		}

		/// <summary>
		/// Executes the reader.
		/// </summary>
		/// <param name="cmd">The CMD.</param>
		/// <returns></returns>
		public IDataReader ExecuteReader(IDBCommandWrapper cmd) {
			// The caller must close the returned reader, because it keeps its connection busy
			// until closed.
			EnsureOpenConnection();
			if (InTransaction)
				return Db.ExecuteReader(cmd.Command, _Transaction);
			else
				return Db.ExecuteReader(cmd.Command);
		}

		/// <summary>
		/// Executes the scalar.
		/// </summary>
		/// <param name="cmd">The CMD.</param>
		/// <returns></returns>
		public object ExecuteScalar(IDBCommandWrapper cmd) {
			if (InTransaction)
				return Db.ExecuteScalar(cmd.Command, _Transaction);
			else
				return Db.ExecuteScalar(cmd.Command);
		}

		/// <summary>
		/// Gets the SQL string command wrapper.
		/// </summary>
		/// <param name="query">The query.</param>
		/// <returns></returns>
		public DBCommandWrapper GetSqlStringCommandWrapper(string query) {
			// The query text is used as given. The returned wrapper owns the command and should be
			// disposed.
			DbCommand cmd = Db.GetSqlStringCommand(query);
			return new DBCommandWrapper(Db, cmd);
		}

		/// <summary>
		/// Gets the stored proc command wrapper.
		/// </summary>
		/// <param name="storedProcedureName">Name of the stored procedure.</param>
		/// <returns></returns>
		public DBCommandWrapper GetStoredProcCommandWrapper(string storedProcedureName) {
			DbCommand cmd = Db.GetStoredProcCommand(storedProcedureName);
			return new DBCommandWrapper(Db, cmd);
		}

		/// <summary>
		/// Gets the stored proc command wrapper.
		/// </summary>
		/// <param name="storedProcedureName">Name of the stored procedure.</param>
		/// <param name="parameterValues">The parameter values.</param>
		/// <returns></returns>
		public DBCommandWrapper GetStoredProcCommandWrapper(string storedProcedureName, params object[] parameterValues) {
			// Values are assigned to the procedure's parameters by position, in the order the
			// Database reports them.
			DbCommand cmd = Db.GetStoredProcCommand(storedProcedureName, parameterValues);
			return new DBCommandWrapper(Db, cmd);
		}

		/// <summary>
		/// Gets the adapter.
		/// </summary>
		/// <param name="select">The select.</param>
		/// <param name="insert">The insert.</param>
		/// <param name="update">The update.</param>
		/// <param name="delete">The delete.</param>
		/// <returns></returns>
		public DbDataAdapter GetAdapter(DBCommandWrapper select, DBCommandWrapper insert, DBCommandWrapper update, DBCommandWrapper delete) {
			// The array order select, insert, update, delete must match the adapter slots assigned
			// below. A null wrapper leaves its slot null.
			DbCommand[] commands = new DbCommand[] {
				select==null?null:select.Command,
				insert==null?null:insert.Command,
				update==null?null:update.Command,
				delete==null?null:delete.Command};
			EnsureOpenConnection();
			foreach (DbCommand cmd in commands) {
				if (cmd != null) {
					// Binds each command to the context's connection and current transaction. A
					// transaction begun after this call is not picked up by the adapter.
					cmd.Connection = _Connection;
					cmd.Transaction = _Transaction;
				}
			}
			DbDataAdapter adapter = Db.GetDataAdapter();
			adapter.SelectCommand = commands[0];
			adapter.InsertCommand = commands[1];
			adapter.UpdateCommand = commands[2];
			adapter.DeleteCommand = commands[3];
			return adapter;
		}

		/// <summary>
		/// Disposes the database wrapper.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Serializable so the exception can cross serialization boundaries with its message.
	/// </summary>
	[global::System.Serializable]
	public class DbContextException : Exception {
		public DbContextException() { }
		public DbContextException(string message) : base(message) { }
		public DbContextException(string message, Exception inner) : base(message, inner) { }
		protected DbContextException(
		  System.Runtime.Serialization.SerializationInfo info,
		  System.Runtime.Serialization.StreamingContext context)
			: base(info, context) { }
	}
}

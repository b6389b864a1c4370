using System;
using System.Data;

namespace Dorrezo.Common.Data {
	/// <summary>
	/// A thin facade over one DbContext. All transaction state lives in that context.
	/// </summary>
	public sealed class Session : ISession, IDisposable {
		private DbContext _Context;
		private bool _IsDisposed = false;

		/// <summary>
		/// Uses the context built from the "databaseInstance" app setting.
		/// </summary>
		public Session() {
			_Context = new DbContext();
		}

		/// <summary>
		/// The session owns the context, hence controls its life cycle. We dispose
		/// the context as soon as the session gets disposed.
		/// </summary>
		/// <param name="context"></param>
		public Session(DbContext context) {
			Guard.ArgumentNotNull(context, "context");

			_Context = context;
		}

		public void Commit() {
			_Context.Commit();
		}

		public void Rollback() {
			_Context.Rollback();
		}

		public void BeginTransaction() {
			_Context.BeginTransaction();
		}

		/// <summary>
		/// Returns true, if in a transaction. Returns false if not.
		/// </summary>
		public bool InTransaction {
			get { return _Context.InTransaction; }
		}

		public void RequireRunningTransaction() {
			_Context.CheckRequiredTransaction();
		}


		public int ExecuteNonQuery(IDBCommandWrapper procedureCmd) {
			return _Context.ExecuteNonQuery(procedureCmd);
		}

		public IDataReader ExecuteReader(IDBCommandWrapper procedureCommand) {
			return _Context.ExecuteReader(procedureCommand);
		}

		public object ExecuteScalar(IDBCommandWrapper procedureCommand) {
			return _Context.ExecuteScalar(procedureCommand);
		}

		public IDBCommandWrapper CreateCommandWrapper(string storedProcedureName) {
			return _Context.GetStoredProcCommandWrapper(storedProcedureName);
		}

		public IDBCommandWrapper CreateSqlCommand(string sqlStatement) {
			return _Context.GetSqlStringCommandWrapper(sqlStatement);
		}

		/// <summary>
		/// Exposed as object; callers cast it to DbContext.
		/// </summary>
		public object Context {
			get { return _Context; }
		}

		public void Dispose() {
			// The flag makes repeated Dispose calls dispose the context only once.
			if (!_IsDisposed) {
				Dispose(true);
				GC.SuppressFinalize(this);
				_IsDisposed = true;
			}
		}

		~Session() {
			Dispose(false);
		}

		/// <summary>
		/// Afterwards the context is null, so any further session call throws
		/// NullReferenceException.
		/// </summary>
		private void Dispose(bool isDisposing) {
			if (isDisposing && _Context != null) {
				_Context.Dispose();
			}
			_Context = null;
		}
	}
}

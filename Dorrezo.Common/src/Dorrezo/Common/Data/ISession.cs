using System;
using System.Data;

namespace Dorrezo.Common.Data {
	/// <summary>
	/// A unit of work on the database: commands created and run through one context, with its
	/// transaction.
	/// </summary>
	public interface ISession : IDisposable {
		void Commit();

		void Rollback();

		void BeginTransaction();

		bool InTransaction { get; }

		void RequireRunningTransaction();

		int ExecuteNonQuery(IDBCommandWrapper procedureCmd);

		IDataReader ExecuteReader(IDBCommandWrapper procedureCommand);

		object ExecuteScalar(IDBCommandWrapper procedureCommand);

		IDBCommandWrapper CreateCommandWrapper(string storedProcedureName);

		IDBCommandWrapper CreateSqlCommand(string sqlStatement);

		object Context { get; }
	}

	/// <summary>
	/// Creates sessions.
	/// </summary>
	public interface ISessionFactory {
		ISession CreateSession();
	}
}

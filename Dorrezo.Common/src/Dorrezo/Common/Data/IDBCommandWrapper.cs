using System;
using System.Data;
using System.Data.Common;

namespace Dorrezo.Common.Data {
	/// <summary>
	/// A database command with its parameters, as the data access classes fill and run it.
	/// </summary>
	public interface IDBCommandWrapper : IDisposable {
		DbCommand Command { get; }

		void AddParameter(string name, DbType dbtype, int size, ParameterDirection direction, bool nullable,
			byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value);

		void AddInParameter(string name, DbType dbtype, object value);

		void AddInParameter(string name, DbType dbtype);

		void AddOutParameter(string name, DbType dbtype, int size);

		object GetParameterValue(string name);

		void SetParameterValue(string name, object value);
	}
}

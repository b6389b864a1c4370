using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Dorrezo.Common.Data {
	/// <summary>
	/// Wraps commands that execute against the database. 
	/// </summary>
	public class DBCommandWrapper : IDBCommandWrapper, IDisposable {
		/// <summary>
		/// Parameter work is delegated to the Enterprise Library Database that created the command,
		/// so parameters come from the same provider that runs it.
		/// </summary>
		private Database _Db;
		private DbCommand _Cmd;

		/// <summary>
		/// Initializes a new instance of the <see cref="DBCommandWrapper"/> class.
		/// </summary>
		/// <param name="db">The database.</param>
		/// <param name="cmd">The command.</param>
		internal DBCommandWrapper(Database db, DbCommand cmd) {
			_Db = db;
			_Cmd = cmd;
		}

		/// <summary>
		/// Gets the command.
		/// </summary>
		/// <value>The command.</value>
		public DbCommand Command {
			get { return _Cmd; }
		}

		/// <summary>
		/// Adds the parameter.
		/// </summary>
		/// <param name="dbtype">The dbtype.</param>
		/// <param name="value">The value.</param>
		public void AddParameter(string name,
								 DbType dbtype,
								 int size,
								 ParameterDirection direction,
								 bool nullable,
								 byte precision,
								 byte scale,
								 string sourceColumn,
								 DataRowVersion sourceVersion,
								 object value) {

			_Db.AddParameter(_Cmd, name, dbtype, size, direction, nullable, precision, scale, sourceColumn, sourceVersion, value);
		}
		/// <summary>
		/// Adds the in parameter.
		/// </summary>
		/// <param name="dbtype">The dbtype.</param>
		/// <param name="value">The value.</param>
		public void AddInParameter(string name, DbType dbtype, object value) {
			_Db.AddInParameter(_Cmd, name, dbtype, value);
		}

		/// <summary>
		/// Adds the in parameter.
		/// </summary>
		/// <param name="dbtype">The dbtype.</param>
		public void AddInParameter(string name, DbType dbtype) {
			_Db.AddInParameter(_Cmd, name, dbtype);
		}

		/// <summary>
		/// Adds the out parameter.
		/// </summary>
		/// <param name="dbtype">The dbtype.</param>
		/// <param name="size">The size.</param>
		public void AddOutParameter(string name, DbType dbtype, int size) {
			_Db.AddOutParameter(_Cmd, name, dbtype, size);
		}

		/// <summary>
		/// Gets the parameter value.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		public object GetParameterValue(string name) {
			return _Db.GetParameterValue(_Cmd, name);
		}

		/// <summary>
		/// Sets the value of the specified parameter.
		/// </summary>
		/// <param name="name">The name of the parameter to set.</param>
		/// <param name="value">The value to set, or null/DBNull.Value to set a null value.</param>
		public void SetParameterValue(string name, object value) {
			_Db.SetParameterValue(_Cmd, name, value);
		}

		/// <summary>
		/// Disposes the command and drops the Database reference. Adding or reading parameters
		/// afterwards fails with a NullReferenceException.
		/// </summary>
		public void Dispose() {
			if (_Cmd != null) {
				_Cmd.Dispose();
			}
			_Db = null;
		}

	}
}

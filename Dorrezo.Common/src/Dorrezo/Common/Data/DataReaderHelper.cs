using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Text;

namespace Dorrezo.Common.Data {
	/// <summary>
	/// Reads columns of one IDataReader by name. Ordinals are cached per lower-cased name, so an
	/// instance belongs to a single result shape and must not be reused for another reader.
	/// </summary>
	public class DataReaderHelper {
		private IDataReader _Data;
		private Dictionary<string, int> _Columns = new Dictionary<string, int>();

		public DataReaderHelper(IDataReader data) {
			_Data = data;
		}

		private int GetColumnIndex(string name) {
			// The key is lower-cased so that "Name" and "name" share one cache entry, while
			// GetOrdinal still gets the name as written. If the name is unknown, GetOrdinal throws
			// and nothing is cached.
			string key = name.ToLower();
			if (!_Columns.ContainsKey(key)) {
				int index = _Data.GetOrdinal(name);
				_Columns[key] = index;
			}
			return _Columns[key];
		}
		#region IDataReader Members

		public int FieldCount {
			get { return _Data.FieldCount; }
		}

		/// <summary>
		/// A null default picks this overload, because null does not convert to DateTime. A
		/// database NULL then comes back as null instead of a sentinel date.
		/// </summary>
		public DateTime? GetDateTime(string name, DateTime? defaultValue) {
			if (_Data.IsDBNull(GetColumnIndex(name)))
				return defaultValue;
			else
				return (DateTime?)_Data.GetDateTime(GetColumnIndex(name));
		}

		public bool GetBoolean(string name) {
			return _Data.GetBoolean(GetColumnIndex(name));
		}

		public bool GetBoolean(string name, bool defaultValue) {
			if (_Data.IsDBNull(GetColumnIndex(name)))
				return defaultValue;
			else
				return _Data.GetBoolean(GetColumnIndex(name));
		}

		public byte GetByte(string name) {
			return _Data.GetByte(GetColumnIndex(name));
		}

		public byte GetByte(string name, byte defaulValue) {
			if (_Data.IsDBNull(GetColumnIndex(name)))
				return defaulValue;
			else
				return _Data.GetByte(GetColumnIndex(name));
		}

		public long GetBytes(string name, long fieldOffset, byte[] buffer, int bufferoffset, int length) {
			return _Data.GetBytes(GetColumnIndex(name), fieldOffset, buffer, bufferoffset, length);
		}

		public char GetChar(string name) {
			return _Data.GetChar(GetColumnIndex(name));
		}

		public char GetChar(string name, char defaultValue) {
			if (_Data.IsDBNull(GetColumnIndex(name)))
				return defaultValue;
			else
				return _Data.GetChar(GetColumnIndex(name));
		}

		public long GetChars(string name, long fieldoffset, char[] buffer, int bufferoffset, int length) {
			return _Data.GetChars(GetColumnIndex(name), fieldoffset, buffer, bufferoffset, length);
		}

		public IDataReader GetData(string name) {
			return _Data.GetData(GetColumnIndex(name));
		}

		public string GetDataTypeName(string name) {
			return _Data.GetDataTypeName(GetColumnIndex(name));
		}

		public DateTime GetDateTime(string name) {
			return _Data.GetDateTime(GetColumnIndex(name));
		}

		public DateTime GetDateTime(string name, DateTime defaultValue) {
			if (_Data.IsDBNull(GetColumnIndex(name)))
				return defaultValue;
			else
				return _Data.GetDateTime(GetColumnIndex(name));
		}

		public decimal GetDecimal(string name) {
			return _Data.GetDecimal(GetColumnIndex(name));
		}

		public decimal GetDecimal(string name, decimal defaultValue) {
			if (_Data.IsDBNull(GetColumnIndex(name)))
				return defaultValue;
			else
				return _Data.GetDecimal(GetColumnIndex(name));
		}

		public double GetDouble(string name) {
			return _Data.GetDouble(GetColumnIndex(name));
		}

		public double GetDouble(string name, double defaultValue) {
			if (_Data.IsDBNull(GetColumnIndex(name)))
				return defaultValue;
			else
				return _Data.GetDouble(GetColumnIndex(name));
		}

		public Type GetFieldType(string name) {
			return _Data.GetFieldType(GetColumnIndex(name));
		}

		public float GetFloat(string name) {
			return _Data.GetFloat(GetColumnIndex(name));
		}

		public float GetFloat(string name, float defaultValue) {
			if (_Data.IsDBNull(GetColumnIndex(name)))
				return defaultValue;
			else
				return _Data.GetFloat(GetColumnIndex(name));
		}

		public Guid GetGuid(string name) {
			return _Data.GetGuid(GetColumnIndex(name));
		}

		public Guid GetGuid(string name, Guid defaultValue) {
			if (_Data.IsDBNull(GetColumnIndex(name)))
				return defaultValue;
			else
				return _Data.GetGuid(GetColumnIndex(name));
		}

		public short GetInt16(string name) {
			return _Data.GetInt16(GetColumnIndex(name));
		}

		public short GetInt16(string name, short defaultValue) {
			if (_Data.IsDBNull(GetColumnIndex(name)))
				return defaultValue;
			else
				return _Data.GetInt16(GetColumnIndex(name));
		}

		public int GetInt32(string name) {
			return _Data.GetInt32(GetColumnIndex(name));
		}

		public int GetInt32(string name, int defaultValue) {
			if (_Data.IsDBNull(GetColumnIndex(name)))
				return defaultValue;
			else
				return _Data.GetInt32(GetColumnIndex(name));
		}

		/// <summary>
		/// Passing null as the default selects this overload, so a NULL column yields null rather
		/// than 0.
		/// </summary>
		public int? GetInt32(string name, int? defaultValue) {
			if (_Data.IsDBNull(GetColumnIndex(name)))
				return defaultValue;
			else
				return (int?)_Data.GetInt32(GetColumnIndex(name));
		}

		public long GetInt64(string name) {
			return _Data.GetInt64(GetColumnIndex(name));
		}

		public long GetInt64(string name, long defaultValue) {
			if (_Data.IsDBNull(GetColumnIndex(name)))
				return defaultValue;
			else
				return _Data.GetInt64(GetColumnIndex(name));
		}

		public long? GetInt64(string name, long? defaultValue) {
			if (_Data.IsDBNull(GetColumnIndex(name)))
				return defaultValue;
			else
				return (long?)_Data.GetInt64(GetColumnIndex(name));
		}

		public int GetOrdinal(string name) {
			return _Data.GetOrdinal(name);
		}

		/// <summary>
		/// Unlike the other one-argument getters, this returns null for a database NULL instead of
		/// letting the reader throw.
		/// </summary>
		public string GetString(string name) {
			return GetString(name, (string)null);
		}

		public string GetString(string name, string defaultValue) {
			if (_Data.IsDBNull(GetColumnIndex(name)))
				return defaultValue;
			else
				return _Data.GetString(GetColumnIndex(name));
		}

		/// <summary>
		/// Only a SqlDataReader can supply SqlXml. Any other reader returns SqlXml.Null without
		/// resolving the column, so a wrong name goes unnoticed here.
		/// </summary>
		public SqlXml GetXml(string name) {
			if (_Data is SqlDataReader) {
				int idx = GetColumnIndex(name);
				SqlDataReader rs = (SqlDataReader)_Data;
				return rs.GetSqlXml(idx);
			}
			return SqlXml.Null;
		}

		/// <summary>
		/// A database NULL comes back as null (or the given default), not as DBNull.Value.
		/// </summary>
		public object GetValue(string name) {
			return GetValue(name, null);
		}

		public object GetValue(string name, object defaultValue) {
			if (_Data.IsDBNull(GetColumnIndex(name)))
				return defaultValue;
			else
				return _Data.GetValue(GetColumnIndex(name));
		}

		/// <summary>
		/// GetValues and the int indexer bypass the name cache and use reader positions directly.
		/// </summary>
		public int GetValues(object[] values) {
			return _Data.GetValues(values);
		}

		public bool IsDBNull(string name) {
			return _Data.IsDBNull(GetColumnIndex(name));
		}

		/// <summary>
		/// No null translation happens here; the value is whatever the reader returns for that
		/// ordinal.
		/// </summary>
		public object this[string name] {
			get { return _Data[GetColumnIndex(name)]; }
		}

		public object this[int i] {
			get { return _Data[i]; }
		}

		#endregion;

		#region own functions

		/// <summary>
		/// prüft, ob Spalte ("field") im Datenbank-Result (in "dr") vorhanden ist
		/// </summary>
		/// <param name="columnName">Name des Feldes</param>
		/// <returns>true, wenn Spalte im Result vorhanden, sonst false</returns>
		public bool ColumnExists(string columnName) {
			// An empty name is rejected with the same exception as null.
			if (string.IsNullOrEmpty(columnName)) {
				throw new ArgumentNullException("columnName");
			}
			// Cache keys are lower-cased, so a mixed-case name misses here and falls through to
			// the scan. The scan compares case-insensitively, so the result is the same; it just
			// costs more.
			if (_Columns.ContainsKey(columnName)) return true;

			// This scan runs on every cache miss and does not add the column to the cache.
			for (int i = 0; i < _Data.FieldCount; i++) {
				if (String.Compare(_Data.GetName(i), columnName, true) == 0)
					return true;
			}
			return false;
		} // end fieldExists


		/// <summary>
		/// prüft, ob Integer in Datenbank-Result (in "dr") null ist
		/// wenn ja, wird 0 zurück gegben
		/// </summary>
		/// <param name="name">Name des Feldes</param>
		/// <returns>Wert des gefundenen Feldes alternativ 0 (kein null)</returns>
		public int GetInt16Safe(string name) {
			// A missing column and a NULL both give 0, so callers cannot tell them apart from a
			// stored 0. The Int16 value is widened to int.
			if (ColumnExists(name)) {
				if (!IsDBNull(name))  // field is not empty
					return GetInt16(name);
			}
			return 0;
		}

		/// <summary>
		/// prüft, ob Integer in Datenbank-Result (in "dr") null ist
		/// wenn ja, wird 0 zurück gegben
		/// </summary>
		/// <param name="name">Name des Feldes</param>
		/// <returns>Wert des gefundenen Feldes alternativ 0 (kein null)</returns>
		public int GetInt32Safe(string name) {
			// Missing column, NULL and a stored 0 all read as 0.
			if (ColumnExists(name)) {
				if (!IsDBNull(name))  // field is not empty
					return GetInt32(name);
			}
			return 0;
		}

		/// <summary>
		/// prüft, ob Integer in Datenbank-Result (in "dr") null ist
		/// wenn ja, wird 0 zurück gegben
		/// </summary>
		/// <param name="name">Name des Feldes</param>
		/// <returns>Wert des gefundenen Feldes alternativ 0 (kein null)</returns>
		public long GetInt64Safe(string name) {
			// Missing column, NULL and a stored 0 all read as 0.
			if (ColumnExists(name)) {
				if (!IsDBNull(name))  // field is not empty
					return GetInt64(name);
			}
			return 0;
		}

		/// <summary>
		/// prüft, ob DateTime in Datenbank-Result (in "dr") null ist
		/// wenn ja, wird DateTime.MinValue zurück gegben
		/// </summary>
		/// <param name="name">Name des Feldes</param>
		/// <returns>Wert des gefundenen Feldes alternativ DateTime.MinValue (kein null)</returns>
		public DateTime GetDateTimeSafe(string name) {
			// DateTime.MinValue is the sentinel for both a missing column and NULL.
			if (ColumnExists(name)) {
				if (!IsDBNull(name))  // field is not empty
					return GetDateTime(name);
			}
			return DateTime.MinValue;
		}

		/// <summary>
		/// prüft, ob DateTime in Datenbank-Result (in "dr") null ist
		/// wenn ja, wird DateTime.MinValue oder null zurück gegeben, je nach Parameter
		/// </summary>
		/// <param name="name">Name des Feldes</param>
		/// <returns>Wert des gefundenen Feldes alternativ DateTime.MinValue oder null</returns>
		public DateTime? GetDateTimeSafe(string name, bool MinValueOrNull) {
			// A missing column is treated like NULL. MinValueOrNull true returns
			// DateTime.MinValue, false returns null.
			if (ColumnExists(name) && !IsDBNull(name))  // field is not empty
				return GetDateTime(name);
			else if (MinValueOrNull)
				return DateTime.MinValue;
			else
				return null;
		}

		/// <summary>
		/// prüft, ob Text in Datenbank-Result (in "dr") null ist
		/// wenn ja, wird String.Empty zurück gegben
		/// </summary>
		/// <param name="name">Name des Feldes</param>
		/// <returns>Wert des gefundenen Feldes alternativ String.Empty (kein null)</returns>
		public string GetStringSafe(string name) {
			// A missing column and NULL both read as String.Empty, never null.
			if (ColumnExists(name)) {
				if (!IsDBNull(name))  // field is not empty
					return GetString(name);
			}
			return String.Empty;
		}

		/// <summary>
		/// prüft, ob Boolean in Datenbank-Result (in "dr") null ist
		/// wenn ja, wird false zurück gegben
		/// </summary>
		/// <param name="name">Name des Feldes</param>
		/// <returns>Wert des gefundenen Feldes alternativ false (kein null)</returns>
		public bool GetBooleanSafe(string name) {
			// A missing column and NULL both read as false.
			if (ColumnExists(name)) {
				if (!IsDBNull(name))  // field is not empty
					return GetBoolean(name);
			}
			return false;
		}

		/// <summary>
		/// prüft, ob Double in Datenbank-Result (in "dr") null ist
		/// wenn ja, wird 0 zurück gegben
		/// </summary>
		/// <param name="name">Name des Feldes</param>
		/// <returns>Wert des gefundenen Feldes alternativ 0 (kein null)</returns>
		public double GetDoubleSafe(string name) {
			// A missing column and NULL both read as 0.
			if (ColumnExists(name)) {
				if (!IsDBNull(name))  // field is not empty
					return GetDouble(name);
			}
			return 0;
		}
		#endregion
	}
}

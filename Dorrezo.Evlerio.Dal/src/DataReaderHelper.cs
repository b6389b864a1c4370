/*
 * Wraps an IDataReader so fields can be read by column name, including results that hold several
 * columns with the same name. Every name lookup goes through GetColumnIndex, which scans the
 * reader's column names once per found name and caches each matching ordinal in _Columns. An index
 * argument then picks the first, second or a later column of that name. The plain redirectors hand
 * the ordinal straight to the reader. The overloads with a default return that default for a
 * missing or DBNull column. The Safe methods check existence, duplicate count and DBNull, and
 * otherwise return zero, empty or a minimum value.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Dorrezo.Evlerio.Dal
{
	public class DataReaderHelper
	{
		/// <summary>
		/// The reader that every lookup and read goes to; its current row and its columns are what
		/// all methods see.
		/// </summary>
		private IDataReader _Data;
		/// <summary>
		/// Maps a lowercased column name to the ordinals of all columns with that name, in ordinal
		/// order. It is filled lazily and never cleared, so entries match the columns the reader
		/// had when each name was first looked up.
		/// </summary>
		private Dictionary<String, List<int>> _Columns = new Dictionary<string, List<int>>();

		public DataReaderHelper(IDataReader data)
		{
			_Data = data;
		}

		/// <summary>
		/// Returns the ordinal of the index-th column called name, or -1 if there is none. For
		/// example, with columns Id, Name, Id, a call with "id" and index 1 caches [0, 2] and
		/// returns 2, while index 2 returns -1.
		/// </summary>
		private int GetColumnIndex(String name, int index = 0)
		{
			// Lowercasing makes "Id" and "ID" share one cache entry.
			String cname = name.ToLower();

			// A name with no matching column is never stored, so each lookup of it repeats the
			// scan and ends at -1 below.
			if (!_Columns.ContainsKey(cname))
			{
				// If the reader throws IndexOutOfRangeException while its names are read, the
				// lookup returns -1.
				try
				{
					// check if column exists
					for (int i = 0; i < _Data.FieldCount; i++)
					{
						if (_Data.GetName(i).Equals(name, StringComparison.InvariantCultureIgnoreCase))
						{
							// The first match creates the list and later matches append to it, so
							// element 0 is always the leftmost column with that name.
							if (!_Columns.ContainsKey(cname))
								_Columns[cname] = new List<int>();
							_Columns[cname].Add(i);
						}
					}
				}
				catch (IndexOutOfRangeException)
				{
					return -1;
				}
			}

			try
			{
				// An index at or past the count gives -1. For a name that is not in the cache, the
				// dictionary indexer throws; the catch writes the message to debug output and the
				// method returns -1.
				if (_Columns[cname].Count > 0 && index < _Columns[cname].Count)
					return _Columns[cname][index];
				else
					return -1;
			}
			catch (Exception e)
			{
				System.Diagnostics.Debug.WriteLine(e.Message);
			}

			return -1;
		}

		/// <summary>
		/// Test if the requested field name [name] has more than onewith the requested name
		/// </summary>
		/// <param name="name"></param>
		/// <returns>true if there are more than one columns</returns>
		public bool HasMultipleColumns(String name)
		{
			bool ret = false;
			// The lookup puts the name into the cache before its count is read. A result of -1
			// means there is no entry, so the dictionary is not touched.
			if (GetColumnIndex(name, 0) > -1)
			{
				ret = _Columns[name.ToLower()].Count > 1;
			}

			return ret;
		}

		public int MultipleColumnsCount(string name)
		{
			int ret = 0;

			// Same guard as HasMultipleColumns: an unknown name gives 0 instead of reaching the
			// dictionary.
			if (GetColumnIndex(name, 0) > -1)
			{
				ret = _Columns[name.ToLower()].Count;
			}

			return ret;
		}

		public int FieldCount
		{
			get { return _Data.FieldCount; }
		}

		/// <summary>
		/// Passing null as the default selects this overload and lets a missing or DBNull column
		/// come back as null.
		/// </summary>
		public Nullable<DateTime> GetDateTime(String name, Nullable<DateTime> defaultValue)
		{
			int col = GetColumnIndex(name);
			if (col < 0 || _Data.IsDBNull(col))
				return defaultValue;
			else
				return _Data.GetDateTime(col);
		}

		#region redirectors

		/// <summary>
		/// Where an index overload is paired with a typed default, the argument type chooses
		/// between them. An int argument always picks the index form, so GetDouble(name, 0) reads
		/// the first column and does not use 0 as a default. Pass 0.0 to get the default form.
		/// </summary>
		public Boolean GetBoolean(String name, int index = 0)
		{
			// The -1 for an unknown name or an index that is too large is passed to the reader
			// unchecked.
			return _Data.GetBoolean(GetColumnIndex(name, index));
		}

		public Boolean GetBoolean(String name, bool defaultValue)
		{
			int col = GetColumnIndex(name);
			if (col < 0 || _Data.IsDBNull(col))
				return defaultValue;
			else
				return _Data.GetBoolean(col);
		}

		public Byte GetByte(String name, int index = 0)
		{
			return _Data.GetByte(GetColumnIndex(name, index));
		}

		public Byte GetByte(String name, byte defaultValue)
		{
			int col = GetColumnIndex(name);
			if (col < 0 || _Data.IsDBNull(col))
				return defaultValue;
			else
				return _Data.GetByte(col);
		}

		public long GetBytes(String name, long fieldOffset, byte[] buffer, int bufferoffset, int length)
		{
			// GetBytes and GetChars always read the first column with the given name.
			return _Data.GetBytes(GetColumnIndex(name), fieldOffset, buffer, bufferoffset, length);
		}

		public Char GetChar(String name, int index = 0)
		{
			return _Data.GetChar(GetColumnIndex(name, index));
		}

		public Char GetChar(String name, char defaultValue)
		{
			int col = GetColumnIndex(name);
			if (col < 0 || _Data.IsDBNull(col))
				return defaultValue;
			else
				return _Data.GetChar(col);
		}

		public long GetChars(String name, long fieldoffset, char[] buffer, int bufferoffset, int length)
		{
			return _Data.GetChars(GetColumnIndex(name), fieldoffset, buffer, bufferoffset, length);
		}

		public IDataReader GetData(String name, int index = 0)
		{
			return _Data.GetData(GetColumnIndex(name, index));
		}

		public string GetDataTypeName(String name, int index = 0)
		{
			return _Data.GetDataTypeName(GetColumnIndex(name, index));
		}

		public DateTime GetDateTime(String name, int index = 0)
		{
			return _Data.GetDateTime(GetColumnIndex(name, index));
		}

		public DateTime GetDateTime(String name, DateTime defaultValue)
		{
			int col = GetColumnIndex(name);
			if (col < 0 || _Data.IsDBNull(col))
				return defaultValue;
			else
				return _Data.GetDateTime(col);
		}

		public decimal GetDecimal(String name, int index = 0)
		{
			return _Data.GetDecimal(GetColumnIndex(name, index));
		}

		public decimal GetDecimal(String name, decimal defaultValue)
		{
			int col = GetColumnIndex(name);
			if (col < 0 || _Data.IsDBNull(col))
				return defaultValue;
			else
				return _Data.GetDecimal(col);
		}

		public Double GetDouble(String name, int index = 0)
		{
			return _Data.GetDouble(GetColumnIndex(name, index));
		}

		public Double GetDouble(String name, double defaultValue)
		{
			int col = GetColumnIndex(name);
			if (col < 0 || _Data.IsDBNull(col))
				return defaultValue;
			else
				return _Data.GetDouble(col);
		}

		public Type GetFieldType(String name, int index = 0)
		{
			return _Data.GetFieldType(GetColumnIndex(name, index));
		}

		public float GetFloat(String name, int index = 0)
		{
			return _Data.GetFloat(GetColumnIndex(name, index));
		}

		public float GetFloat(String name, float defaultValue)
		{
			int col = GetColumnIndex(name);
			if (col < 0 || _Data.IsDBNull(col))
				return defaultValue;
			else
				return _Data.GetFloat(col);
		}

		public Guid GetGuid(String name, int index = 0)
		{
			return _Data.GetGuid(GetColumnIndex(name, index));
		}

		public Guid GetGuid(String name, Guid defaultValue)
		{
			int col = GetColumnIndex(name);
			if (col < 0 || _Data.IsDBNull(col))
				return defaultValue;
			else
				return _Data.GetGuid(col);
		}

		/// <summary>
		/// Uses index 0 and default 0, so a missing or DBNull column gives 0 instead of a reader
		/// call.
		/// </summary>
		public Int16 GetInt16(String name)
		{
			return GetInt16(name, 0, 0);
		}

		public Int16 GetInt16(String name, int index, Int16 defaultValue)
		{
			int col = GetColumnIndex(name, index);
			if (col < 0 || _Data.IsDBNull(col))
				return defaultValue;
			else
				return _Data.GetInt16(col);
		}

		public Int16 GetInt16(String name, Int16 defaultValue)
		{
			int col = GetColumnIndex(name);
			if (col < 0 || _Data.IsDBNull(col))
				return defaultValue;
			else
				return _Data.GetInt16(col);
		}

		public Int32 GetInt32(String name)
		{
			return GetInt32(name, 0, 0);
		}

		public Int32 GetInt32(String name, int index, int defaultValue)
		{
			int col = GetColumnIndex(name, index);
			if (col < 0 || _Data.IsDBNull(col))
				return defaultValue;
			else
				return _Data.GetInt32(col);
		}

		public Int32 GetInt32(String name, int defaultValue)
		{
			int col = GetColumnIndex(name);
			if (col < 0 || _Data.IsDBNull(col))
				return defaultValue;
			else
				return _Data.GetInt32(col);
		}

		public Int32? GetInt32(String name, Int32? defaultValue)
		{
			int col = GetColumnIndex(name);
			if (col < 0 || _Data.IsDBNull(col))
				return defaultValue;
			else
				return _Data.GetInt32(col);
		}

		public Int64 GetInt64(String name)
		{
			return GetInt64(name, 0, 0);
		}

		/// <summary>
		/// The default is an int that is widened to Int64 when it is returned.
		/// </summary>
		public Int64 GetInt64(String name, int index, int defaultValue)
		{
			int col = GetColumnIndex(name, index);
			if (col < 0 || _Data.IsDBNull(col))
				return defaultValue;
			else
				return _Data.GetInt64(col);
		}

		public Int64 GetInt64(String name, Int64 defaultValue)
		{
			int col = GetColumnIndex(name);
			if (col < 0 || _Data.IsDBNull(col))
				return defaultValue;
			else
				return _Data.GetInt64(col);
		}

		public Int64? GetInt64(String name, Int64? defaultValue)
		{
			int col = GetColumnIndex(name);
			if (col < 0 || _Data.IsDBNull(col))
				return defaultValue;
			else
				return _Data.GetInt64(col);
		}

		/// <summary>
		/// Uses the reader's own name lookup, not the cache, so the result for duplicate names is
		/// whatever the reader returns.
		/// </summary>
		public int GetOrdinal(String name)
		{
			return _Data.GetOrdinal(name);
		}

		public String GetString(String name, int index = 0)
		{
			return _Data.GetString(GetColumnIndex(name, index));
		}

		public String GetString(String name, String defaultValue)
		{
			int col = GetColumnIndex(name);
			if (col < 0 || _Data.IsDBNull(col))
				return defaultValue;
			else
				return _Data.GetString(col);
		}

		public Object GetValue(String name, int index = 0)
		{
			return _Data.GetValue(GetColumnIndex(name, index));
		}

		public Object GetValue(String name, Object defaultValue)
		{
			int col = GetColumnIndex(name);
			if (col < 0 || _Data.IsDBNull(col))
				return defaultValue;
			else
				return _Data.GetValue(col);
		}

		public int GetValues(object[] values)
		{
			return _Data.GetValues(values);
		}

		public Boolean IsDBNull(String name, int index = 0)
		{
			return _Data.IsDBNull(GetColumnIndex(name, index));
		}

		/// <summary>
		/// With duplicate names this reads the first column.
		/// </summary>
		public Object this[String name]
		{
			get { return _Data[GetColumnIndex(name, 0)]; }
		}

		public Object this[Int32 i]
		{
			get { return _Data[i]; }
		}

		#endregion

		/// <summary>
		/// Throws ArgumentNullException for both null and empty names. Matches names without regard
		/// to case and, unlike GetColumnIndex, never adds to the cache.
		/// </summary>
		public bool ColumnExists(string columnName)
		{
			if (string.IsNullOrEmpty(columnName)) throw new ArgumentNullException(nameof(columnName));

			// Cache keys are lowercase, so only an already lowercase name can match here. Any
			// other name goes on to the scan, which gives the same answer.
			if (_Columns.ContainsKey(columnName))
				return true;

			// check if column exists
			for (int i = 0; i < _Data.FieldCount; i++)
			{
				if (string.Compare(_Data.GetName(i), columnName, true) == 0)
					return true;
			}

			return false;
		}

		#region Safe functions

		/// <summary>
		/// The Safe readers share one pattern: the column must exist, the index must be in range,
		/// and the value must not be DBNull; otherwise they return a fixed fallback. For example,
		/// with two Id columns, index 1 reads the second one and index 2 returns 0.
		/// </summary>
		public int GetInt16Safe(String name, int index = 0)
		{
			if (ColumnExists(name))
			{
				// With only one column of that name, any index is reset to 0, so index 3 still
				// reads that column.
				if (!HasMultipleColumns(name))
					index = 0;
				// Count minus one is the highest valid index; for example, a count of 2 allows
				// indexes 0 and 1.
				if (MultipleColumnsCount(name) - 1 >= index)
				{
					if (!IsDBNull(name, index))
						return GetInt16(name, index, 0);
				}
			}

			// A Int16 read is widened to int on return, so 0 here is the same fallback used for a
			// missing column, an index out of range or DBNull.
			return 0;
		}

		public int GetInt32Safe(String name, int index = 0)
		{
			if (ColumnExists(name))
			{
				if (!HasMultipleColumns(name))
					index = 0;
				if (MultipleColumnsCount(name) - 1 >= index)
				{
					if (!IsDBNull(name, index))
						return GetInt32(name, index, 0);
				}
			}

			return 0;
		}

		public long GetInt64Safe(String name, int index = 0)
		{
			if (ColumnExists(name))
			{
				if (!HasMultipleColumns(name))
					index = 0;
				if (MultipleColumnsCount(name) - 1 >= index)
				{
					if (!IsDBNull(name, index))
						return GetInt64(name, index, 0);
				}
			}

			return 0;
		}

		/// <summary>
		/// DateTime.MinValue is the fallback, since DateTime cannot be null.
		/// </summary>
		public DateTime GetDateTimeSafe(String name, int index = 0)
		{
			if (ColumnExists(name))
			{
				if (!HasMultipleColumns(name))
					index = 0;
				if (MultipleColumnsCount(name) - 1 >= index)
				{
					if (!IsDBNull(name, index))
						return GetDateTime(name, index);
				}
			}

			return DateTime.MinValue;
		}

		/// <summary>
		/// Always reads the first column of the name and skips the duplicate-count checks. The flag
		/// chooses between DateTime.MinValue and null as the fallback. A bool argument picks this
		/// overload over the index form.
		/// </summary>
		public DateTime? GetDateTimeSafe(String name, bool MinValueOrNull)
		{
			if (ColumnExists(name) && !IsDBNull(name, 0))
				return GetDateTime(name, 0);
			else if (MinValueOrNull)
				return DateTime.MinValue;
			else
				return null;
		}

		/// <summary>
		/// Returns string.Empty instead of null, so callers cannot tell a missing column from a
		/// DBNull value or an empty value.
		/// </summary>
		public string GetStringSafe(String name, int index = 0)
		{
			if (ColumnExists(name))
			{
				if (!HasMultipleColumns(name))
					index = 0;
				if (MultipleColumnsCount(name) - 1 >= index)
				{
					if (!IsDBNull(name, index))
						return GetString(name, index);
				}
			}

			return string.Empty;
		}

		public bool GetBooleanSafe(String name, int index = 0)
		{
			if (ColumnExists(name))
			{
				if (!HasMultipleColumns(name))
					index = 0;
				if (MultipleColumnsCount(name) - 1 >= index)
				{
					if (!IsDBNull(name, index))
						return GetBoolean(name, index);
				}
			}

			// The false fallback is the same as a stored false.
			return false;
		}

		public double GetDoubleSafe(String name, int index = 0)
		{
			if (ColumnExists(name))
			{
				if (!HasMultipleColumns(name))
					index = 0;
				if (MultipleColumnsCount(name) - 1 >= index)
				{
					if (!IsDBNull(name, index))
						return GetDouble(name, index);
				}
			}

			return 0.0;
		}

		#endregion
	}
}

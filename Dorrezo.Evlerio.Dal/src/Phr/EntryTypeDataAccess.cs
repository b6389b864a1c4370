/*
 * Reads, inserts, updates and deletes entry types through stored procedures named in
 * DBIdentifiers, turning each result row into an EntryType. Every call builds a command from the
 * shared DbContext, binds parameters by the names in DBIdentifiers, and disposes both the command
 * and the reader when done. SaveEntryType decides between the private InsertEntryType and
 * UpdateEntryType from the sign of the id, and it runs the context's transaction check before
 * either write. Most column reads pass a fallback value to DataReaderHelper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Common.Data;

namespace Dorrezo.Evlerio.Dal.Phr
{

	/// <summary>
	/// Data access for EntryType objects.
	/// This class implements some functionality of EntryType objects
	/// </summary>
	public class EntryTypeDataAccess
	{
		/// <summary>
		/// Shared database context used to build and run every command; it is assigned only in the
		/// constructor, which rejects null.
		/// </summary>
		private DbContext _Context = null;

		/// <summary>
		/// Creates the data access for the given database context
		/// </summary>
		/// <param name="context">Database context</param>
		public EntryTypeDataAccess(DbContext context)
		{
			// Because a null context is rejected here, the other methods can use _Context without
			// checking it.
			if (context == null)
				throw new ArgumentException("context");
			_Context = context;
		}

		/// <summary>Retrieve entry type by id</summary>
		/// <param name="entryTypeId">ID of the entry type</param>
		/// <returns>Found EntryType</returns>
		public EntryType GetEntryTypeById(Int64 entryTypeId)
		{

			// Binds the id and reads at most one row: the first row becomes the result and any
			// further rows are ignored.
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(DBIdentifiers.SP3GetEntryTypeById))
			{
				cmd.AddInParameter(DBIdentifiers.Pa3IdEntryType, DbType.Int64, entryTypeId);
				using (IDataReader dr = _Context.ExecuteReader(cmd))
				{
					DataReaderHelper iDataRead = new DataReaderHelper(dr);
					// No row means there is no entry type with this id, so the caller gets null
					// rather than an exception.
					if (!dr.Read())
						return null;
					// This procedure does not report usage, so the in-use flag is always Unknown
					// here; only GetAllEntryTypes(true) fills it. Colour, system type,
					// IsDetailEditable and SortNumber are read without a fallback value.
					EntryType result = new EntryType(
						iDataRead.GetInt64(DBIdentifiers.CN2IdType)
						, iDataRead.GetString(DBIdentifiers.CN2TypeShort, string.Empty)
						, iDataRead.GetString(DBIdentifiers.CN2TypeLong, string.Empty)
						, iDataRead.GetString(DBIdentifiers.CN2Description, string.Empty)
						, Color.FromArgb(iDataRead.GetInt32(DBIdentifiers.CN2ColorArgb))
						, iDataRead.GetBoolean(DBIdentifiers.CN2IsCustomType, false)
						, (SystemEntryType)iDataRead.GetInt16(DBIdentifiers.CN2SystemType)
						, iDataRead.GetBoolean(DBIdentifiers.CN2IsPrgImport, false)
						, BooleanOrUnknown.Unknown
						, iDataRead.GetBoolean(DBIdentifiers.IsDetailEditable)
						, iDataRead.GetInt32(DBIdentifiers.SortNumber)
						);

					return result;
				}
			}
		}

		/// <summary>Fetch EntryType for systemEntryType</summary>
		/// <param name="systemEntryType">systemEntryType for find EntryType</param>
		/// <returns>Returns found EntryType or null if not found</returns>
		public EntryType GetEntryTypeBySystemEntryType(SystemEntryType systemEntryType)
		{
			//Da im EntryTypeDialog die EntryTypes von Verordnung und VerordnungVerarbeitet zusammen angezeigt werden
			//MUSS hier wegen der Datenbank eine Unterscheidung gemacht werden.

			switch (systemEntryType)
			{
				// Both medicine prescription variants are looked up under the NichtVerarbeitet
				// system type, so a request for VerordnungArzneimittelVerarbeitet returns the same
				// row as one for VerordnungArzneimittelNichtVerarbeitet.
				case SystemEntryType.VerordnungArzneimittel:
					systemEntryType = SystemEntryType.VerordnungArzneimittelNichtVerarbeitet;
					break;

				case SystemEntryType.VerordnungArzneimittelVerarbeitet:
					systemEntryType = SystemEntryType.VerordnungArzneimittelNichtVerarbeitet;
					break;

				// This value and all values not listed are passed on unchanged.
				case SystemEntryType.VerordnungNichtArzneimittel:
					systemEntryType = SystemEntryType.VerordnungNichtArzneimittel;
					break;
			}

			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(DBIdentifiers.SPGetEntryTypeBySystemEntryType))
			{
				// The enum is sent as its integer value, declared as Int16.
				cmd.AddInParameter(DBIdentifiers.CN2SystemType, DbType.Int16, ((int)systemEntryType));
				using (IDataReader read = _Context.ExecuteReader(cmd))
				{
					DataReaderHelper data = new DataReaderHelper(read);
					EntryType result = null;
					// Only the first row is read; if none comes back, result stays null.
					if (read.Read())
						result = new EntryType(
							data.GetInt64(DBIdentifiers.CN2IdType)
							, data.GetString(DBIdentifiers.CN2TypeShort, string.Empty)
							, data.GetString(DBIdentifiers.CN2TypeLong, string.Empty)
							, data.GetString(DBIdentifiers.CN2Description, string.Empty)
							, Color.FromArgb(data.GetInt32(DBIdentifiers.CN2ColorArgb, -1))
							, data.GetBoolean(DBIdentifiers.CN2IsCustomType, false)
							, (SystemEntryType)data.GetInt16(DBIdentifiers.CN2SystemType, 0)
							, data.GetBoolean(DBIdentifiers.CN2IsPrgImport, false)
							, BooleanOrUnknown.Unknown
							, data.GetBoolean(DBIdentifiers.IsDetailEditable)
							, data.GetInt32(DBIdentifiers.SortNumber)
							);
					return result;
				}
			}
		}

		/// <summary>Delete entrytype</summary>
		/// <param name="entryTypeId">Database id. Retrieved from EntryType's IdEntryType property.</param>
		public void DeleteEntryType(Int64 entryTypeId)
		{
			// Runs the delete procedure without the transaction check that the save path makes;
			// the affected row count is not examined.
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(DBIdentifiers.SP12DeleteEntryType))
			{
				cmd.AddInParameter(DBIdentifiers.Pa12IdEntryType, DbType.Int64, entryTypeId);

				_Context.ExecuteNonQuery(cmd);
			}
		}

		/// <summary>Save EntryType</summary>
		/// <param name="entryType">EntryType to save</param>
		/// <returns>Database ID of inserted EntryType, -1 otherwise.</returns>
		public Int64 SaveEntryType(EntryType entryType)
		{
			if (entryType == null)
				throw new ArgumentNullException("entryType");

			// Checked once before branching, so both the insert and the update run after the
			// context's transaction check.
			_Context.CheckRequiredTransaction();

			// A negative id marks an entry type that has not been stored yet. For example, id -1
			// inserts and returns the new id; id 12 updates only when IsChanged is set and returns
			// -1 either way; id 0 also takes the else branch, but UpdateEntryType skips ids that
			// are not positive, so nothing is written.
			if (entryType.IdEntryType < 0)
			{
				return InsertEntryType(entryType);
			}
			else
			{
				if (entryType.IsChanged)
					UpdateEntryType(entryType);

				// -1 tells the caller that no new row was created.
				return -1;
			}
		}

		/// <summary>Retrieve EntryType</summary>
		/// <returns>Returns found EntryType id, EntryType</returns>
		public Dictionary<Int64, EntryType> GetAllEntryTypes(bool checkUsage)
		{
			Dictionary<Int64, EntryType> entryTypeDictionary = new Dictionary<long, EntryType>();
			// checkUsage selects the usage-checking procedure, whose rows are read for the count
			// column below.
			using (DBCommandWrapper cmd = (!checkUsage) ? _Context.GetStoredProcCommandWrapper(DBIdentifiers.SPGetAllEntryTypes) : _Context.GetStoredProcCommandWrapper(DBIdentifiers.SPGetAllEntryTypesCheckUsage))
			using (IDataReader dr = _Context.ExecuteReader(cmd))
			{
				DataReaderHelper iDataRead = new DataReaderHelper(dr);

				while (dr.Read())
				{
					long IdEntryType = iDataRead.GetInt64(DBIdentifiers.CN2IdType);
					string typeShort = iDataRead.GetString(DBIdentifiers.CN2TypeShort, string.Empty);
					string typeLong = iDataRead.GetString(DBIdentifiers.CN2TypeLong, string.Empty);
					string description = iDataRead.GetString(DBIdentifiers.CN2Description, string.Empty);
					// A missing colour falls back to -1, which Color.FromArgb turns into opaque
					// white (all four bytes 255).
					Color entryColor = Color.FromArgb(iDataRead.GetInt32(DBIdentifiers.CN2ColorArgb, -1));
					bool isCustomType = iDataRead.GetBoolean(DBIdentifiers.CN2IsCustomType, false);
					SystemEntryType systemEntryType = (SystemEntryType)iDataRead.GetInt16(DBIdentifiers.CN2SystemType, 0);
					bool isPrgImport = iDataRead.GetBoolean(DBIdentifiers.CN2IsPrgImport, false);
					bool isDetailEditable = iDataRead.GetBoolean(DBIdentifiers.IsDetailEditable, false);
					int sortNumber = iDataRead.GetInt32(DBIdentifiers.SortNumber);

					BooleanOrUnknown isInUse;
					// Without the usage procedure there is no count to read, so usage stays
					// Unknown; with it, a count of 3 gives True, and a count of 0 or null gives
					// False.
					if (!checkUsage)
						isInUse = BooleanOrUnknown.Unknown;
					else
						isInUse = (iDataRead.GetInt32(DBIdentifiers.CN2Count, 0) > 0) ? BooleanOrUnknown.True : BooleanOrUnknown.False;

					// Dictionary.Add throws if the procedure returns the same id twice.
					entryTypeDictionary.Add(IdEntryType, new EntryType(IdEntryType, typeShort, typeLong, description, entryColor, isCustomType, systemEntryType, isPrgImport, isInUse, isDetailEditable, sortNumber));
				}
			}
			return entryTypeDictionary;
		}

		/// <summary>Retrieve EntryType without check for usage</summary>
		/// <returns>Returns found EntryType id, EntryType</returns>
		public Dictionary<Int64, EntryType> GetAllEntryTypes()
		{
			// Convenience overload that skips the usage query.
			return GetAllEntryTypes(false);
		}

		private void UpdateEntryType(EntryType entryType)
		{
			if (entryType == null)
				throw new ArgumentNullException("IdEntryType");

			// Only positive ids are updated; an id of 0 or below returns without touching the
			// database.
			if (entryType.IdEntryType > 0)
			{
				using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(DBIdentifiers.SP12UpdateEntryType))
				{
					cmd.AddInParameter(DBIdentifiers.CN1IdType, DbType.Int64, entryType.IdEntryType);
					cmd.AddInParameter(DBIdentifiers.CN2TypeShort, DbType.String, entryType.TypeShort);
					cmd.AddInParameter(DBIdentifiers.CN2TypeLong, DbType.String, entryType.TypeLong);
					cmd.AddInParameter(DBIdentifiers.CN2Description, DbType.String, entryType.Description);
					cmd.AddInParameter(DBIdentifiers.CN2ColorArgb, DbType.Int32, entryType.EntryColor.ToArgb());
					// This parameter name is written as a literal rather than taken from
					// DBIdentifiers, and the value is sent as Int32.
					cmd.AddInParameter("SystemEntryType", DbType.Int32, (int)entryType.SystemEntryType);

					// A sort number of 0 or 99999 is stored as database null; for example, 5 is
					// stored as 5 and 99999 as NULL.
					if (entryType.SortNumber == 0 || entryType.SortNumber == 99999)
						cmd.AddInParameter(DBIdentifiers.SortNumber, DbType.Int32, DBNull.Value);
					else
						cmd.AddInParameter(DBIdentifiers.SortNumber, DbType.Int32, entryType.SortNumber);

					_Context.ExecuteNonQuery(cmd);
				}
			}
		}

		private Int64 InsertEntryType(EntryType entryType)
		{
			if (entryType == null)
				throw new ArgumentNullException("entryType");

			// Repeats the check from SaveEntryType; an entry type that is already stored returns
			// its existing id without a database call.
			if (entryType.IdEntryType < 0)
			{
				using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(DBIdentifiers.SP11InsertEntryType))
				{
					cmd.AddInParameter(DBIdentifiers.CN2TypeShort, DbType.String, entryType.TypeShort);
					cmd.AddInParameter(DBIdentifiers.CN2TypeLong, DbType.String, entryType.TypeLong);
					cmd.AddInParameter(DBIdentifiers.CN2Description, DbType.String, entryType.Description);
					cmd.AddInParameter(DBIdentifiers.CN2ColorArgb, DbType.Int32, entryType.EntryColor.ToArgb());
					// Here the system type is bound under the CN2SystemType name with
					// DbType.Int16, and the enum value itself is passed.
					cmd.AddInParameter(DBIdentifiers.CN2SystemType, DbType.Int16, entryType.SystemEntryType);
					cmd.AddInParameter(DBIdentifiers.CN2IsCustomType, DbType.Boolean, entryType.IsCustomType);
					cmd.AddInParameter(DBIdentifiers.IsDetailEditable, DbType.Boolean, entryType.IsDetailEditable);

					if (entryType.SortNumber == 0 || entryType.SortNumber == 99999)
						cmd.AddInParameter(DBIdentifiers.SortNumber, DbType.Int32, DBNull.Value);
					else
						cmd.AddInParameter(DBIdentifiers.SortNumber, DbType.Int32, entryType.SortNumber);

					// The insert procedure returns the new id as a scalar, which is converted with
					// the invariant culture so that locale settings do not affect it.
					Int64 idEntryType = Convert.ToInt64(_Context.ExecuteScalar(cmd),
						CultureInfo.InvariantCulture);
					// The new id is handed to the entity through Saved before it is returned, so
					// the caller's object and the return value hold the same id.
					entryType.Saved(idEntryType);
					return idEntryType;
				}
			}
			else
				return entryType.IdEntryType;
		}

	}
}

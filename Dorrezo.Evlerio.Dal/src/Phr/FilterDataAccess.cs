/*
 * Reads and writes entry filters and the entry types linked to them, using stored procedures run
 * through one DbContext. SaveEntryFilter is the public save path: it chooses between
 * InsertEntryFilter and UpdateEntryFilter, and both then rebuild the filter's entry-type links
 * through UpdateFilterHasEntryTypes. GetAllFiltersByPatient loads filter rows and, for each row,
 * calls GetEntryTypesByIdFilter to attach that filter's entry types. The save paths call the
 * context's CheckRequiredTransaction before any command is built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Common.Data;
using System.Globalization;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Dal.Phr
{
    /// <summary>
    /// Holds no state besides the context, so one instance can serve any number of calls on that
    /// context.
    /// </summary>
    public class FilterDataAccess
    {
        #region Member

        /// <summary>
        /// Shared by every command built here; it is set once in the constructor and never
        /// replaced.
        /// </summary>
        private DbContext _Context;

        #endregion

        #region Constructor

        public FilterDataAccess(DbContext context)
        {
            // A null context is rejected here, so the methods below never need to check it.
            if (context == null)
                throw new ArgumentException("context");
            _Context = context;
        }

        #endregion

        #region inserting,updating,deleting

        /// <summary>
        /// This method saves an entry filter into db. Depending on changes method calls insert or update filter method. If filter is insert return the new filterId.
        /// </summary>
        /// <param name="filter">filter to save</param>
        /// <returns>filterid</returns>
        public long SaveEntryFilter(EntryFilter filter)
        {
            if (filter == null)
                throw new ArgumentNullException("filter");

            // Called before either branch, so the check applies even when the filter is unchanged
            // and nothing is written.
            _Context.CheckRequiredTransaction();

            // A negative IdFilter marks a filter that was never stored. An existing filter is
            // written only when IsChanged is set, so an unchanged one costs no database call.
            // Example: IdFilter -1 is inserted, while IdFilter 12 with IsChanged false is returned
            // as 12 untouched.
            if (filter.IdFilter < 0)
                InsertEntryFilter(filter);
            else if (filter.IsChanged)
                UpdateEntryFilter(filter);

            // After an insert, the id is read back from the filter object, which InsertEntryFilter
            // passes the new id to through filter.Saved.
            return filter.IdFilter;
        }

        /// <summary>
        /// Delete given filter from db
        /// </summary>
        /// <param name="filterId">entry filters idfilter</param>
        public void DeleteEntryFilter(long filterId)
        {
            // Zero is accepted; only negative ids, which mark unsaved filters, are refused.
            if (filterId < 0)
                throw new ArgumentNullException("idFilter can't be negative.");

            using (DBCommandWrapper commandWrapper = _Context.GetStoredProcCommandWrapper("sp_DeleteEntryFilter"))
            {
                commandWrapper.AddInParameter("IdFilter", DbType.Int64, filterId);
                _Context.ExecuteNonQuery(commandWrapper);
            }
        }


        #endregion

        #region selecting

        /// <summary>
        /// Loads all filters and entry types which are channeged to a filter for a given patient. Can also return empty Dictionary.
        /// </summary>
        /// <param name="patientId">patient id</param>
        /// <returns>Dictionary containing all filters</returns>
        public Dictionary<long, EntryFilter> GetAllFiltersByPatient(long patientId)
        {
            // Returned even when no rows come back, so callers get an empty dictionary rather than
            // null.
            Dictionary<long, EntryFilter> filtersOfPatient = new Dictionary<long, EntryFilter>();
            DBCommandWrapper dbwc = null;
            try
            {
                // A patient id of 0 or more narrows the query to that patient. A negative id, such
                // as -1, loads every filter through a different procedure that takes no
                // parameters.
                if (patientId > -1)
                {
                    dbwc = _Context.GetStoredProcCommandWrapper("sp_GetAllFiltersByPatient");
                    dbwc.AddInParameter("IdPatient", DbType.Int64, patientId);
                }
                else
                {
                    dbwc = _Context.GetStoredProcCommandWrapper("sp_GetAllFilters");
                }


                using (IDataReader dataReader = _Context.ExecuteReader(dbwc))
                {
                    DataReaderHelper drh = new DataReaderHelper(dataReader);

                    while (dataReader.Read())
                    {

                        // readout filter...
                        long idFilter = drh.GetInt64("IdEntryFilter");
                        string filterName = drh.GetString("FilterName", string.Empty);
                        // Null columns fall back to defaults: an empty name, a filter for all
                        // patients, NONE grouping and ordering, 0 months and AccountingMode.NONE.
                        bool isForAllPatients = drh.GetBoolean("IsForAllPatients", true);
                        FilterGroupBy groupBy = (FilterGroupBy)drh.GetByte("IdFilterGroupBy", (byte)FilterGroupBy.NONE);
                        FilterOrderBy orderBy = (FilterOrderBy)drh.GetByte("IdFilterOrderBy", (byte)FilterOrderBy.NONE);
                        int lastXMonth = drh.GetInt32Safe("LastXMonth", 0);
                        AccountingMode    accountingMode   = (AccountingMode)drh.GetInt32Safe("AccountingMode", (int)AccountingMode.NONE);
                        // Runs a separate query for each filter row while this reader is still
                        // open, so loading n filters issues n + 1 reader calls.
                        Dictionary<long, EntryType> entryTypes = GetEntryTypesByIdFilter(idFilter);

                        // IdPatient is set after construction; when the column is null, it keeps
                        // whatever value the constructor gave it.
                        EntryFilter filter = new EntryFilter(idFilter, filterName, isForAllPatients, groupBy, orderBy, null, lastXMonth, accountingMode, entryTypes);
                        filter.IdPatient = drh.GetInt64("IdPatient", filter.IdPatient);
                        // Add throws ArgumentException if the procedure returns the same
                        // IdEntryFilter twice.
                        filtersOfPatient.Add(idFilter, filter);
                    }
                }
            }
            finally
            {
                // The command is disposed here rather than in a using block because it is created
                // in one of two branches; the reader has already been disposed by its own using.
                if (dbwc != null)
                    dbwc.Dispose();
            }
            return filtersOfPatient;
        }

        /// <summary>
        /// Takes the new id from the insert procedure's scalar result and then writes the
        /// entry-type links, which need that id on the filter.
        /// </summary>
        private long InsertEntryFilter(EntryFilter filter)
        {
            _Context.CheckRequiredTransaction();

            using (DBCommandWrapper dbwc = _Context.GetStoredProcCommandWrapper("sp_InsertEntryFilter"))
            {
                dbwc.AddInParameter("FilterName", DbType.String, filter.FilterName);
                dbwc.AddInParameter("IsForAllPatients", DbType.Boolean, filter.IsForAllPatients);
                dbwc.AddInParameter("FilterGroupId", DbType.Int32, (int)filter.GroupBy);
                dbwc.AddInParameter("FilterOrderId", DbType.Int32, (int)filter.OrderBy);

                // A negative IdPatient leaves the parameter off the command instead of sending a
                // value.
                if (filter.IdPatient > -1)
                    dbwc.AddInParameter("IdPatient", DbType.Int64, filter.IdPatient);

                dbwc.AddInParameter("LastXMonth", DbType.Int32, filter.LastXMonth);
                dbwc.AddInParameter("AccountingMode", DbType.Int32, (int)filter.AccountingMode);
                // The scalar is converted with the invariant culture, so a string result parses
                // the same way on any machine.
                long filterId = Convert.ToInt64(_Context.ExecuteScalar(dbwc), CultureInfo.InvariantCulture);
                filter.Saved(filterId);

                // Reads filter.IdFilter, so it must run after filter.Saved has received the new
                // id.
                UpdateFilterHasEntryTypes(filter);
                return filterId;
            }
        }

        /// <summary>
        /// Sends every column regardless of which ones changed, then rebuilds the entry-type links.
        /// </summary>
        private void UpdateEntryFilter(EntryFilter filter)
        {
            if (filter == null)
                throw new ArgumentNullException("filter");

            _Context.CheckRequiredTransaction();
            using (DBCommandWrapper dbwc = _Context.GetStoredProcCommandWrapper("sp_UpdateEntryFilter"))
            {
                dbwc.AddInParameter("IdEntryFilter", DbType.Int64, filter.IdFilter);
                dbwc.AddInParameter("FilterName", DbType.String, filter.FilterName);
                dbwc.AddInParameter("IsForAllPatients", DbType.Boolean, filter.IsForAllPatients);
                dbwc.AddInParameter("FilterGroupId", DbType.Int32, (int)filter.GroupBy);
                dbwc.AddInParameter("FilterOrderId", DbType.Int32, (int)filter.OrderBy);

                if (filter.IdPatient > -1)
                    dbwc.AddInParameter("IdPatient", DbType.Int64, filter.IdPatient);

                dbwc.AddInParameter("LastXMonth", DbType.Int32, filter.LastXMonth);
                dbwc.AddInParameter("AccountingMode", DbType.Int32, (int)filter.AccountingMode);
                filter.Saved();
                _Context.ExecuteNonQuery(dbwc);
            }
            // Runs after the using block, so the update command is already disposed when the link
            // commands are created.
            UpdateFilterHasEntryTypes(filter);
        }

        /// <summary>
        /// Replaces the links rather than comparing them: all link rows for the filter are deleted,
        /// then one insert runs per entry type. Example: a filter with types 3 and 8 ends with
        /// exactly two link rows, and an empty EntryTypes leaves none.
        /// </summary>
        private void UpdateFilterHasEntryTypes(EntryFilter filter)
        {
            // deleting filter has entry types and reinserting
            using (DBCommandWrapper dbwcDelete = _Context.GetStoredProcCommandWrapper("sp_ClearFilterHasEntryTypesByFilter"))
            {
                dbwcDelete.AddInParameter("IdFilter", DbType.Int64, filter.IdFilter);
                _Context.ExecuteNonQuery(dbwcDelete);

                // Each insert gets its own command wrapper, which is disposed after its single
                // execution.
                foreach (EntryType et in filter.EntryTypes.Values)
                {
                    using (DBCommandWrapper dbwcInsert = _Context.GetStoredProcCommandWrapper("sp_InsertFilterHasEntryTypes"))
                    {
                        dbwcInsert.AddInParameter("IdFilter", DbType.Int64, filter.IdFilter);
                        dbwcInsert.AddInParameter("IdEntryType", DbType.Int64, et.IdEntryType);
                        _Context.ExecuteNonQuery(dbwcInsert);
                    }
                }
            }
        }

        /// <summary>
        /// Builds one EntryType per row, keyed by IdEntryType; a duplicate id in the result makes
        /// Add throw.
        /// </summary>
        private Dictionary<long, EntryType> GetEntryTypesByIdFilter(long filterId)
        {
            Dictionary<long, EntryType> filterTypes = new Dictionary<long, EntryType>();

            using (DBCommandWrapper dbwc = _Context.GetStoredProcCommandWrapper("sp_GetEntryTypesByIdFilter"))
            {
                dbwc.AddInParameter("IdFilter", DbType.Int64, filterId);
                using (IDataReader dataReader = _Context.ExecuteReader(dbwc))
                {
                    // retrieving data
                    DataReaderHelper drh = new DataReaderHelper(dataReader);
                    // Declared outside the loop and overwritten on each row.
                    long idEntryType;
                    string typeShort;
                    string typeLong;
                    string description;
                    Color colorArgb;
                    bool isCustomType;
                    SystemEntryType systemType;
                    bool isPrgImport;
                    BooleanOrUnknown isImported;
                    bool isDetailEditable;
                    int sortNumber;
                    while (dataReader.Read())
                    {
                        idEntryType = drh.GetInt64("IdEntryType");
                        typeShort = drh.GetString("TypeShort", string.Empty);
                        typeLong = drh.GetString("TypeLong", string.Empty);
                        description = drh.GetString("Description", string.Empty);
                        // A null ColorArgb becomes white; the stored integer is read as a packed
                        // ARGB value.
                        colorArgb = Color.FromArgb(drh.GetInt32("ColorArgb", Color.White.ToArgb()));
                        isCustomType = !drh.GetBoolean("IsCustomType", true);
                        systemType = (SystemEntryType)drh.GetInt16("SystemType", (short)SystemEntryType.NONE);
                        isPrgImport = drh.GetBoolean("IsPrgImport", false);
                        // Not read from the row; every type loaded here gets Unknown.
                        isImported = BooleanOrUnknown.Unknown;
                        isDetailEditable = drh.GetBoolean("IsDetailEditable", false);
                        // Read without a default, unlike the columns above.
                        sortNumber = drh.GetInt32("SortNumber");

                        EntryType et = new EntryType(idEntryType, typeShort, typeLong, description, colorArgb,
                            isCustomType, systemType, isPrgImport, isImported, isDetailEditable, sortNumber);

                        filterTypes.Add(idEntryType, et);
                    }
                    // Returning inside both using blocks still disposes the reader, then the
                    // command.
                    return filterTypes;
                }
            }
        }

        #endregion
    }
}

/*
 * Reads and writes a patient's measurement history through stored procedures run on a DbContext
 * passed in at construction. Writes bind each PatientHistoryEntry property to a named input
 * parameter and run the procedure without reading anything back. Reads open a data reader and copy
 * every row into entity objects before the reader is disposed. GetLastPatientHistoryEntryDates
 * reads one multi-result reader: a single summary row comes first, then four more result sets are
 * handed in turn to the private list extractors. Each extractor moves on with NextResult, so the
 * order of those calls must match the order in which the procedure returns its sets.
 */
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Common.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;


namespace Dorrezo.Evlerio.Dal.PatientManagement
{
    public class DataAccessPatientHistory
    {
        /// <summary>
        /// This is the class's only state. Every method builds its command from this context and
        /// runs it there, and the class adds no caching or transaction handling of its own.
        /// </summary>
        private DbContext _Context;

        /// <summary>
        /// The context is stored as given, with no null check, so a null context only fails on the
        /// first call that builds a command.
        /// </summary>
        public DataAccessPatientHistory(DbContext context)
        {
            _Context = context;
        }


        /// <summary>
        /// Sends one entry to sp_CreatePatientHistoryEntry. The entry's PatientHistoryEntryID and
        /// Date are not sent and nothing is read back, so the caller gets no new ID from this call.
        /// A null entry throws NullReferenceException at the first property read.
        /// </summary>
        public void CreatePatientHistoryEntry(PatientHistoryEntry entry)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_CreatePatientHistoryEntry"))
            {
                wrapper.AddInParameter("PatientID", DbType.Int64, entry.PatientID);
                wrapper.AddInParameter("BPDiast", DbType.Int32, entry.BPDiast);
                wrapper.AddInParameter("BPSyst", DbType.Int32, entry.BPSyst);
                wrapper.AddInParameter("Height", DbType.Int32, entry.Height);
                wrapper.AddInParameter("HipMeasurement", DbType.Int32, entry.HipMeasurement);
                wrapper.AddInParameter("WaistMeasurement", DbType.Int32, entry.WaistMeasurement);
                wrapper.AddInParameter("Note", DbType.String, entry.Note);
                wrapper.AddInParameter("SmokerStatusNote", DbType.String, entry.SmokerStatusNote);
                wrapper.AddInParameter("Weight", DbType.Int32, entry.Weight);
                wrapper.AddInParameter("SerumCreatinineLevel", DbType.Double, entry.SerumCreatinineLevel);
                wrapper.AddInParameter("SerumCreatinineLevelUnit", DbType.Int32, entry.SerumCreatinineLevelUnit);
                // The laboratory date parameter is chosen three ways. A set date (later than
                // DateTime.MinValue) is sent as is. An unset date with a serum creatinine value
                // falls back to the current local time, for example MinValue with a level of 1.1
                // sends DateTime.Now. An unset date with no level leaves the parameter out of the
                // call entirely.
                if (entry.LaboratoryDate > DateTime.MinValue)
                {
                    wrapper.AddInParameter("LaboratoryDate", DbType.DateTime, entry.LaboratoryDate);
                }
                else if (entry.SerumCreatinineLevel != null)
                {
                    wrapper.AddInParameter("LaboratoryDate", DbType.DateTime, DateTime.Now);
                }

                // Runs the insert; no result set or row count is read.
                _Context.ExecuteNonQuery(wrapper);
            }
        }
       

		/// <summary>
		/// Obtains patient data
		/// </summary>
		/// <param name="patientID">ID for the required patient</param>
		public PatientHistoryEntry[] GetPatientHistory(long patientID)
		{
			// Returns every row the procedure yields for one patient; a patient with no rows gives
			// an empty array, not null.
			using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_GetPatientHistoryEntries"))
			{
				wrapper.AddInParameter("PatientID", DbType.Int64, patientID);

				using (IDataReader dr = _Context.ExecuteReader(wrapper))
				{
					// The array is fully built before the using blocks dispose the reader and the
					// command, so the returned entries no longer depend on the open reader.
					return ExtractPatientHistoryEntries(dr);
				}
			}
		}

        public void DeletePatientHistory(long patientID)
        {
            // Which rows are removed is decided by sp_DeletePatientHistory, which receives only
            // the PatientID.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_DeletePatientHistory"))
            {
                wrapper.AddInParameter("PatientID", DbType.Int64, patientID);

                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Gathers, in a single call, the latest value and its date for each measurement plus four
        /// lists of recent lab values. A new LastPatientHistoryEntryDates is returned even when the
        /// patient has no data at all.
        /// </summary>
        public LastPatientHistoryEntryDates GetLastPatientHistoryEntryDates(long patientID)
        {
            LastPatientHistoryEntryDates values = new LastPatientHistoryEntryDates();

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("sp_GetLastPatientHistoryEntryDates"))
            {
                wrapper.AddInParameter("PatientID", DbType.Int64, patientID);

                using (IDataReader reader = _Context.ExecuteReader(wrapper))
                {

                    DataReaderHelper drh = new DataReaderHelper(reader);

                    // Only the first row of the first result set is read. When that set is empty,
                    // every scalar field keeps the value the new object was created with.
                    if (reader.Read())
                    {
                        // Every column is checked for NULL before its typed getter runs, so a
                        // missing measurement leaves its field untouched instead of reaching the
                        // getter.
                        if (!drh.IsDBNull("LastBPDiast", 0))
                        {
                            values.LastBPDiast = drh.GetInt32("LastBPDiast");
                        }
                        if (!drh.IsDBNull("LastBPSyst", 0))
                        {
                            values.LastBPSyst = drh.GetInt32("LastBPSyst");
                        }
                        if (!drh.IsDBNull("LastHeight", 0))
                        {
                            values.LastHeight = drh.GetInt32("LastHeight");
                        }
                        if (!drh.IsDBNull("LastWeight", 0))
                        {
                            values.LastWeight = drh.GetInt32("LastWeight");
                        }
                        if (!drh.IsDBNull("LastSmokerNote", 0))
                        {
                            values.LastSmokerNote = drh.GetString("LastSmokerNote", 0);
                        }
                        if (!drh.IsDBNull("LastBPDiastDate", 0))
                        {
                            values.LastBPDiastDate = drh.GetDateTime("LastBPDiastDate", 0);
                        }
                        if (!drh.IsDBNull("LastBPSystDate", 0))
                        {
                            values.LastBPSystDate = drh.GetDateTime("LastBPSystDate", 0);
                        }
                        if (!drh.IsDBNull("LastHeightDate", 0))
                        {
                            values.LastHeightDate = drh.GetDateTime("LastHeightDate", 0);
                        }
                        if (!drh.IsDBNull("LastWeightDate", 0))
                        {
                            values.LastWeightDate = drh.GetDateTime("LastWeightDate", 0);
                        }
                        if (!drh.IsDBNull("LastSmokerNoteDate", 0))
                        {
                            values.LastSmokerNoteDate = drh.GetDateTime("LastSmokerNoteDate", 0);
                        }
                        if (!drh.IsDBNull("LastSerumCreatinineLevel", 0))
                        {
                            values.LastSerumCreatinineLevel = drh.GetDouble("LastSerumCreatinineLevel", 0);
                        }
                        if (!drh.IsDBNull("LastSerumCreatinineLevelDate", 0))
                        {
                            values.LastSerumCreatinineLevelDate = drh.GetDateTime("LastSerumCreatinineLevelDate", 0);
                        }
                        if (!drh.IsDBNull("LastSerumCreatinineLevelUnit", 0))
                        {
                            values.LastSerumCreatinineLevelUnit = drh.GetInt32("LastSerumCreatinineLevelUnit");
                        }
                        if (!drh.IsDBNull("LastLaboratoryDate", 0))
                        {
                            // This date is read through the Safe getter with true as its second
                            // argument, unlike the other dates, which use the plain GetDateTime
                            // after the same NULL check.
                            values.LastLaboratoryDate = drh.GetDateTimeSafe("LastLaboratoryDate", true);
                        }
                    }

                    // These four calls run even when the summary set had no row, and each one
                    // moves the shared reader on to the next result set. If they are reordered
                    // against the procedure's result order, rows of one set are read using another
                    // set's column names.
                    values.LastDMPSerumCreatinineList = ExtractLastDMPSerumCreatinine(reader);
                    values.LastDMPHBA1List = ExtractLastDMPHBA1(reader);
                    values.LastDMPGFRList = ExtractLastDMPGFR(reader);
                    values.LastDMPLDLList = ExtractLastDMPLDL(reader);
                }
            }

            return values;
        }

        #region Private methods

        /// <summary>
        /// Returns a array of PatientHistoryEntry objects from a IDataReader
        /// </summary>
        private static PatientHistoryEntry[] ExtractPatientHistoryEntries(IDataReader dr)
        {
            // Reads the current result set to its end and creates a new PatientHistoryEntry per
            // row. The helper wraps the same reader, so its reads apply to whichever row Read last
            // moved to.
            List<PatientHistoryEntry> patHistoryEntries = new List<PatientHistoryEntry>();
            DataReaderHelper drh = new DataReaderHelper(dr);

            PatientHistoryEntry patientHistoryEntry = null;
            while (dr.Read())
            {
                patientHistoryEntry = new PatientHistoryEntry();

                // The two IDs use plain getters with no NULL check, while every other column goes
                // through a Safe getter with 0 as its second argument.
                patientHistoryEntry.PatientHistoryEntryID = drh.GetInt64("PatientHistoryEntryID");
                patientHistoryEntry.PatientID = drh.GetInt64("PatientID");

                patientHistoryEntry.Date = drh.GetDateTimeSafe("Date", 0);
                patientHistoryEntry.BPDiast = drh.GetInt32Safe("BPDiast", 0);
                patientHistoryEntry.BPSyst = drh.GetInt32Safe("BPSyst", 0);
                patientHistoryEntry.Height = drh.GetInt32Safe("Height", 0);
                patientHistoryEntry.Weight = drh.GetInt32Safe("Weight", 0);
                patientHistoryEntry.HipMeasurement = drh.GetInt32Safe("HipMeasurement", 0);
                patientHistoryEntry.WaistMeasurement = drh.GetInt32Safe("WaistMeasurement", 0);
                patientHistoryEntry.Note = drh.GetStringSafe("Note", 0);
                patientHistoryEntry.SmokerStatusNote = drh.GetStringSafe("SmokerStatusNote", 0);
                patientHistoryEntry.SerumCreatinineLevel = drh.GetDoubleSafe("SerumCreatinineLevel", 0);
                patientHistoryEntry.SerumCreatinineLevelUnit = drh.GetInt32Safe("SerumCreatinineLevelUnit", 0);
                patientHistoryEntry.LaboratoryDate = drh.GetDateTimeSafe("LaboratoryDate", 0);

                patHistoryEntries.Add(patientHistoryEntry);
            }

            // An empty result set produces an empty array.
            return patHistoryEntries.ToArray();
        }        

		/// <summary>
		/// Extracts a list of LastDMPSerumCreatinine objects from a IDataReader
		/// </summary>
		private List<LastDMPSerumCreatinine> ExtractLastDMPSerumCreatinine(IDataReader reader)
		{
			// Moves the shared reader to its next result set and turns each row into a
			// LastDMPSerumCreatinine. If no further set exists, NextResult returns false and an
			// empty list is returned, so a procedure that returns fewer sets still yields empty
			// lists rather than an error.
			List<LastDMPSerumCreatinine> values = new List<LastDMPSerumCreatinine>();

			if (reader.NextResult())
			{
				LastDMPSerumCreatinine v;

				DataReaderHelper drh = new DataReaderHelper(reader);
				while (reader.Read())
				{
					v = new LastDMPSerumCreatinine();

					// A NULL column is skipped and leaves that property as constructed. A row is
					// still added when all four columns are NULL.
					if (!drh.IsDBNull("LastDMPSerumCreatinineLevel", 0))
					{
						v.LastDMPSerumCreatinineLevel = drh.GetDouble("LastDMPSerumCreatinineLevel", 0);
					}
					if (!drh.IsDBNull("LastDMPSerumCreatinineLevelDate", 0))
					{
						v.LastDMPSerumCreatinineLevelDate = drh.GetDateTime("LastDMPSerumCreatinineLevelDate", 0);
					}
					if (!drh.IsDBNull("LastDMPSerumCreatinineLevelUnit", 0))
					{
						v.LastDMPSerumCreatinineLevelUnit = drh.GetInt32("LastDMPSerumCreatinineLevelUnit");
					}
                    if (!drh.IsDBNull("TestIdent", 0))
                    {
                        v.TestIdent = drh.GetString("TestIdent", 0);
                    }

					values.Add(v);
				}
			}
			return values;
		}
        /// <summary>
        /// Extracts a list of LastDMPHBA1 objects from a IDataReader
        /// </summary>
        private List<LastDMPHBA1> ExtractLastDMPHBA1(IDataReader reader)
        {
            // Reads the second extra result set in the same way. This set is read without a unit
            // column: only the level, date and TestIdent.
            List<LastDMPHBA1> values = new List<LastDMPHBA1>();

            if (reader.NextResult())
            {
                LastDMPHBA1 v;

                DataReaderHelper drh = new DataReaderHelper(reader);
                while (reader.Read())
                {
                    v = new LastDMPHBA1();

                    if (!drh.IsDBNull("LastDMPHBA1Level", 0))
                    {
                        v.LastDMPHBA1Level = drh.GetDouble("LastDMPHBA1Level", 0);
                    }
                    if (!drh.IsDBNull("LastDMPHBA1LevelDate", 0))
                    {
                        v.LastDMPHBA1LevelDate = drh.GetDateTime("LastDMPHBA1LevelDate", 0);
                    }
                    if (!drh.IsDBNull("TestIdent", 0))
                    {
                        v.TestIdent = drh.GetString("TestIdent", 0);
                    }

                    values.Add(v);
                }
            }
            return values;
        }
        /// <summary>
        /// Extracts a list of LastDMPGFR objects from a IDataReader
        /// </summary>
        private List<LastDMPGFR> ExtractLastDMPGFR(IDataReader reader)
        {
            // Reads the third extra result set; like the HBA1 set, it is read without a unit
            // column.
            List<LastDMPGFR> values = new List<LastDMPGFR>();

            if (reader.NextResult())
            {
                LastDMPGFR v;

                DataReaderHelper drh = new DataReaderHelper(reader);
                while (reader.Read())
                {
                    v = new LastDMPGFR();

                    if (!drh.IsDBNull("LastDMPGFRLevel", 0))
                    {
                        v.LastDMPGFRLevel = drh.GetDouble("LastDMPGFRLevel", 0);
                    }
                    if (!drh.IsDBNull("LastDMPGFRLevelDate", 0))
                    {
                        v.LastDMPGFRLevelDate = drh.GetDateTime("LastDMPGFRLevelDate", 0);
                    }
                    if (!drh.IsDBNull("TestIdent", 0))
                    {
                        v.TestIdent = drh.GetString("TestIdent", 0);
                    }

                    values.Add(v);
                }

            }
            return values;
        }
        /// <summary>
        /// Extracts a list of LastDMPLDL objects from a IDataReader
        /// </summary>
        private List<LastDMPLDL> ExtractLastDMPLDL(IDataReader reader)
        {
            // Reads the fourth and last extra result set, including a unit column as the serum
            // creatinine set does. Any sets the procedure returns after this one are never read.
            List<LastDMPLDL> values = new List<LastDMPLDL>();

            if (reader.NextResult())
            {
                LastDMPLDL v;

                DataReaderHelper drh = new DataReaderHelper(reader);
                while (reader.Read())
                {
                    v = new LastDMPLDL();

                    if (!drh.IsDBNull("LastDMPLDLLevel", 0))
                    {
                        v.LastDMPLDLLevel = drh.GetDouble("LastDMPLDLLevel", 0);
                    }
                    if (!drh.IsDBNull("LastDMPLDLLevelDate", 0))
                    {
                        v.LastDMPLDLLevelDate = drh.GetDateTime("LastDMPLDLLevelDate", 0);
                    }
                    if (!drh.IsDBNull("LastDMPLDLLevelUnit", 0))
                    {
                        v.LastDMPLDLLevelUnit = drh.GetInt32("LastDMPLDLLevelUnit");
                    }
                    if (!drh.IsDBNull("TestIdent", 0))
                    {
                        v.TestIdent = drh.GetString("TestIdent", 0);
                    }

                    values.Add(v);
                }
            }
            return values;
        }
        #endregion
    }
}

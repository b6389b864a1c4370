/*
 * Stores and queries X-ray book entries through stored procedures on a shared DbContext. Two
 * private helpers carry data in each direction: SetXRayBookEntryData binds an entry's fields to
 * procedure parameters, and GetXRayBookEntryData maps the current reader row back into an
 * XRayBookEntry. The mapper also attaches a Patient when the result includes patient name columns.
 * The public methods save an entry (insert or update through one procedure), load one entry,
 * search with optional filters and delete. Failures raised inside their try blocks are rethrown as
 * a plain Exception that carries the original message and keeps the original as InnerException.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;

using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.PatientManagement;

using Dorrezo.Common.Data;

namespace Dorrezo.Evlerio.Dal.PatientManagement
{
    public class DataAccessXRayBookEntry
    {
        /// <summary>
        /// This is the class's only state; every public method builds and disposes its own command
        /// through it.
        /// </summary>
        private DbContext _Context;

        public DataAccessXRayBookEntry(DbContext context)
        {
            _Context = context;
        }

        // Data Reader
        private XRayBookEntry GetXRayBookEntryData(IDataReader data)
        {
            // Maps only the row the reader is on, so the caller must already have called Read and
            // received true.
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            DataReaderHelper helper = new DataReaderHelper(data);
            XRayBookEntry value = new XRayBookEntry();

            // Several properties take their value from a column with a different name: Changed
            // from Updated, Date from DocumentationDate and Id from XRayBookEntryId.
            value.CostCenterId = helper.GetInt64Safe("CostCenterId", 0);
            value.Changed = helper.GetDateTimeSafe("Updated", 0);
            value.Created = helper.GetDateTimeSafe("Created", 0);
            value.Date = helper.GetDateTimeSafe("DocumentationDate", 0);
            value.Deleted = helper.GetBooleanSafe("Deleted", 0);
            value.DLTime = helper.GetStringSafe("DLTime", 0);
            value.FoilSize = helper.GetStringSafe("FoilSize", 0);
            value.Id = helper.GetInt64Safe("XRayBookEntryId", 0);
            value.KvMAS = helper.GetStringSafe("KvMAS", 0);
            value.MGY = helper.GetStringSafe("MGY", 0);
            value.MTAR = helper.GetStringSafe("MTAR", 0);
            value.PatientId = helper.GetInt64Safe("PatientId", 0);
            value.WorkingPlace = helper.GetStringSafe("WorkingPlace", 0);
            value.XRayedWhat = helper.GetStringSafe("XRayedWhat", 0);
            value.XRayNr = helper.GetInt64Safe("XRayNr", 0);

            // If Name exists in reader, use it to define a Patient object
            if (helper.ColumnExists("Name"))
            {
                value.Patient = new Dorrezo.Evlerio.Beo.Analyses.SmartObjects.Patient();
                value.Patient.Name = helper.GetStringSafe("Name", 0);
                value.Patient.FirstName = helper.GetStringSafe("FirstName", 0);
                value.Patient.PatientId = helper.GetInt64Safe("PatientId", 0);
                value.Patient.PatientNumber = helper.GetInt64Safe("PatientNumber", 0);
                value.Patient.BirthDate = helper.GetStringSafe("BirthDate", 0);
            }

            return value;
        }


        // Set stored proc pars
        private void SetXRayBookEntryData(XRayBookEntry v, DBCommandWrapper wrapper)
        {
            // Id is bound only when it is positive. XRayBookEntry_SetValues therefore receives no
            // Id for a new entry with Id 0, and receives the existing key for one that was already
            // saved.
            if (v.Id > 0)
                wrapper.AddInParameter("Id", DbType.Int64, v.Id);

            wrapper.AddInParameter("Deleted", DbType.String, v.Deleted);
            wrapper.AddInParameter("DocumentationDate", DbType.DateTime, v.Date);
            wrapper.AddInParameter("XRayNr", DbType.Int64, v.XRayNr);
            wrapper.AddInParameter("DLTime", DbType.String, v.DLTime);
            wrapper.AddInParameter("FoilSize", DbType.String, v.FoilSize);
            wrapper.AddInParameter("KvMAS", DbType.String, v.KvMAS);
            wrapper.AddInParameter("MGY", DbType.String, v.MGY);
            wrapper.AddInParameter("MTAR", DbType.String, v.MTAR);
            wrapper.AddInParameter("PatientId", DbType.Int64, v.PatientId);
            wrapper.AddInParameter("WorkingPlace", DbType.String, v.WorkingPlace);
            wrapper.AddInParameter("XRayedWhat", DbType.String, v.XRayedWhat);
        }

        // From and to list
        private List<XRayBookEntry> XRayBookEntryGetList(IDataReader data)
        {
            // Reads to the end of the current result set; when there are no rows the list is
            // empty.
            List<XRayBookEntry> list = new List<XRayBookEntry>();

            while (data.Read())
            {
                list.Add(GetXRayBookEntryData(data));
            }

            return list;
        }


        /// <summary>
        /// This is will update or insert based upon the 
        /// status of the object
        /// </summary>
        public XRayBookEntry XRayBookEntryToDB(XRayBookEntry v)
        {
            // Returns the same instance it was given, after overwriting Id with the procedure's
            // scalar result. For example, a new entry with Id 0 comes back holding whatever ID the
            // procedure returned.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("XRayBookEntry_SetValues"))
            {
                SetXRayBookEntryData(v, wrapper);

                try
                {
                    var returnValue = _Context.ExecuteScalar(wrapper);
                    // A null scalar becomes 0. A DBNull or non-numeric result throws here and is
                    // wrapped by the catch below.
                    v.Id = Convert.ToInt64(returnValue, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception ex)
                {
                    // The original exception is kept as InnerException, but a caller catching a
                    // specific exception type only sees System.Exception here.
                    throw new Exception(ex.Message, ex);
                }
            }

            return v;
        }

        public XRayBookEntry XRayBookEntryFromDB(long Id)
        {
            // When no row matches, this newly constructed entry is returned instead of null, so
            // callers have to detect a missing entry from its fields. Only the first row is read.
            XRayBookEntry v = new XRayBookEntry();

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("XRayBookEntry_Get"))
            {
                wrapper.AddInParameter("Id", DbType.Int64, Id);

                using (IDataReader reader = _Context.ExecuteReader(wrapper))
                {
                    try
                    {
                        if (reader.Read())
                        {
                            v = this.GetXRayBookEntryData(reader);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message, ex);
                    }

                }

            }

            return v;
        }

        /// <summary>
        /// Get list of XRayBookEntry entries
        /// May be filter by date or patient
        /// </summary>
        public XRayBookEntryResponse XRayBookEntryGetList(XRayBookEntryRequest r)
        {
            XRayBookEntryResponse value = new XRayBookEntryResponse();

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("XRayBookEntries_Get"))
            {
                // Each filter is added only when it is set: a positive number, a date with a
                // value, or a non-empty name. For example, a request with PatientId 42 and From
                // set sends only PatientId and From, and an empty request sends no parameters at
                // all.
                if (r.XRayBookEntryId > 0)
                {
                    wrapper.AddInParameter("Id", DbType.Int64, r.XRayBookEntryId);
                }
                if (r.CostCenterId > 0)
                {
                    wrapper.AddInParameter("CostCenterId", DbType.Int64, r.CostCenterId);
                }
                if (r.PatientId > 0)
                {
                    wrapper.AddInParameter("PatientId", DbType.Int64, r.PatientId);
                }

                if (r.From.HasValue)
                {
                    wrapper.AddInParameter("From", DbType.DateTime, r.From.Value);
                }

                if (r.Until.HasValue)
                {
                    wrapper.AddInParameter("Until", DbType.DateTime, r.Until.Value);
                }

                if (r.Date.HasValue)
                {
                    wrapper.AddInParameter("Date", DbType.DateTime, r.Date.Value);
                }

                if (!string.IsNullOrEmpty(r.PatientName))
                {
                    wrapper.AddInParameter("PatientName", DbType.String, r.PatientName);
                }

                // The X-ray number is sent under the parameter name Nr, not XRayNr.
                if (r.XrayNr > 0)
                {
                    wrapper.AddInParameter("Nr", DbType.Int64, r.XrayNr);
                }    

                try
                {
                    using (IDataReader reader = _Context.ExecuteReader(wrapper))
                    {
                        // Only Data is filled on the response; the procedure's rows are mapped
                        // through the private list overload of the same name.
                        value.Data = XRayBookEntryGetList(reader);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message, ex);
                }
            }


            return value;
        }           

        /// <summary>
        /// Delete an object from the database
        /// </summary>
        /// <param name="id"></param>
        public void XRayBookEntryDelete(long id)
        {
            // Command creation sits inside the try as well, so failures while building the command
            // are wrapped in the same way as failures during execution.
            try
            {
                using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("XRayBookEntry_Delete"))
                {
                    wrapper.AddInParameter("Id", DbType.Int64, id);

                    _Context.ExecuteNonQuery(wrapper);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
    }
}

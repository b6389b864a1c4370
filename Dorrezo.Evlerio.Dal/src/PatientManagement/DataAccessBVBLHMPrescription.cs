/*
 * Maps BVBLHMPrescription objects to and from stored procedures run through the DbContext passed
 * to the constructor: save, load by id, filtered list and delete. Reading goes through
 * GetBVBLHMPrescriptionData, which turns one reader row into an object. Writing goes through
 * SetBVBLHMPrescriptionData, which turns an object into command parameters. Two multi-valued
 * fields are stored as single '|'-separated strings: the primary and secondary ICD codes in
 * ICDCode, and the remedies in Remedy. The public methods rethrow failures from their database
 * work as a plain Exception carrying the original message, with the original as InnerException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Common.Data;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Dal.PatientManagement
{
    public class DataAccessBVBLHMPrescription
    {
        /// <summary>
        /// Used by every method. It is never disposed here, so the caller keeps ownership of the
        /// context.
        /// </summary>
        private DbContext _Context = null;
        
        #region Ctor

        public DataAccessBVBLHMPrescription(DbContext context)
        {
            _Context = context;
        }
        #endregion

        #region Member Methods
        /// <summary>
        /// Reads the row at the reader's current position, so the caller must already have called
        /// Read. Columns are read through DataReaderHelper's Safe getters, and the "Updated" column
        /// is stored in Changed.
        /// </summary>
        private BVBLHMPrescription GetBVBLHMPrescriptionData(IDataReader data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            DataReaderHelper helper = new DataReaderHelper(data);
            BVBLHMPrescription n = new BVBLHMPrescription();
            n.CostCenterId = helper.GetInt64Safe("CostCenterId");
            n.Changed = helper.GetDateTimeSafe("Updated");
            n.Created = helper.GetDateTimeSafe("Created");
            n.Deleted = helper.GetBooleanSafe("Deleted");

            // ICDCode holds up to two codes separated by '|'. "A|B" gives ICDCode "A" and
            // SecondaryICDCode "B". "A" alone leaves SecondaryICDCode untouched. Any third part,
            // as in "A|B|C", is ignored.
            string icdcode= helper.GetStringSafe("ICDCode");
            if (!string.IsNullOrEmpty(icdcode))
            {
                string[] splitarray = icdcode.Split(new Char[] { '|' });
                if (splitarray != null)
                {
                    if (splitarray.Length > 0)
                    {
                        n.ICDCode = splitarray[0];

                        if (splitarray.Length > 1)
                        {
                            n.SecondaryICDCode = splitarray[1];
                        }
                    }

                }
            }

            n.DiagnosisGroup = helper.GetStringSafe("DiagnosisGroup");
            n.Id = helper.GetInt64Safe("BVBLHMPrescriptionId");
            n.LeitSymptomatik = helper.GetStringSafe("LeitSymptomatik");
            // Remedy is split on '|' and empty pieces are dropped, so "X||Y|" yields the two
            // remedies X and Y. They are appended to whatever list the object already holds, and a
            // new list is created only when Remedies is null.
            string remedy = helper.GetStringSafe("Remedy");
            if (!string.IsNullOrEmpty(remedy))
            {
                string[] splitarray = remedy.Split(new Char[] { '|' });
                if (splitarray != null)
                {                    
                    if (n.Remedies == null)
                        n.Remedies = new List<string>();

                    foreach(var s in splitarray)
                    {
                        if (!string.IsNullOrEmpty(s))
                        {
                            n.Remedies.Add(s);
                        }
                    }
                }
            }
            
            n.Comment = helper.GetStringSafe("Comment");
            n.PatientId = helper.GetInt64Safe("PatientId");
            n.ValidFrom = helper.GetDateTimeSafe("ValidFrom");
            n.ValidUntil = helper.GetDateTimeSafe("ValidUntil");
            n.VKNR = helper.GetStringSafe("VKNR");

            // The patient summary is filled only when the result set has a Name column. Rows from
            // procedures without the patient columns do not set Patient here.
            if (helper.ColumnExists("Name"))
            {
                n.Patient = new Beo.Analyses.SmartObjects.Patient();
                n.Patient.Name = helper.GetStringSafe("Name");
                n.Patient.FirstName = helper.GetStringSafe("FirstName");
                n.Patient.PatientId = helper.GetInt64Safe("PatientId");
                n.Patient.PatientNumber = helper.GetInt64Safe("PatientNumber");
                n.Patient.BirthDate = helper.GetStringSafe("BirthDate");
            }
            return n;
        }

        /// <summary>
        /// Parameter names must match those of the procedure the wrapper was created for. Id is
        /// added only when it is positive, so a new object with Id 0 is sent without it.
        /// </summary>
        private void SetBVBLHMPrescriptionData(BVBLHMPrescription v, DBCommandWrapper wrapper)
        {
            if (v.Id > 0)
                wrapper.AddInParameter("Id", DbType.Int64, v.Id);
            wrapper.AddInParameter("Deleted", DbType.String, v.Deleted);

            // Builds the '|' form that GetBVBLHMPrescriptionData splits. Codes "A" and "B" give
            // "A|B". The separator is written only when both codes are present, so a single code
            // is written alone and no code gives an empty string.
            System.Text.StringBuilder ICDCode = new System.Text.StringBuilder();
            if (!string.IsNullOrEmpty(v.ICDCode))            
            {
                ICDCode.Append(v.ICDCode);            
            }
            if (!string.IsNullOrEmpty(v.SecondaryICDCode))
            {
                if (ICDCode.Length > 0)
                {
                    ICDCode.Append("|");
                }
                ICDCode.Append(v.SecondaryICDCode);
            }
            wrapper.AddInParameter("ICDCode", DbType.String, ICDCode.ToString());
            wrapper.AddInParameter("DiagnosisGroup", DbType.String, v.DiagnosisGroup);
            wrapper.AddInParameter("LeitSymptomatik", DbType.String, v.LeitSymptomatik);

            // Empty remedies are skipped, and separators go only between kept items: ["X", "",
            // "Y"] gives "X|Y". A null or empty list gives "".
            System.Text.StringBuilder Remedy = new System.Text.StringBuilder();
            if (!v.Remedies.IsNullOrEmpty())
            {
                foreach(string s in v.Remedies)
                {
                    if (!string.IsNullOrEmpty(s))
                    {
                        if (Remedy.Length > 0)
                        {
                            Remedy.Append("|");
                        }
                        Remedy.Append(s);
                    }
                }
            }

            wrapper.AddInParameter("Remedy", DbType.String, Remedy.ToString());
            wrapper.AddInParameter("Comment", DbType.String, v.Comment);
            wrapper.AddInParameter("PatientId", DbType.Int64, v.PatientId);
            wrapper.AddInParameter("ValidFrom", DbType.DateTime, v.ValidFrom);
            wrapper.AddInParameter("ValidUntil", DbType.DateTime, v.ValidUntil);
            wrapper.AddInParameter("VKNR", DbType.String, v.VKNR);            
        }
        #endregion

        #region Methods
        /// <summary>
        /// Reads until the reader is exhausted and maps each row. An empty result gives an empty
        /// list, never null. The reader is left open for the caller to dispose.
        /// </summary>
        private List<BVBLHMPrescription> BVBLHMPrescriptionGetList(IDataReader data)
        {
            List<BVBLHMPrescription> result = (new List<BVBLHMPrescription>());
            while (data.Read())
            {
                result.Add(GetBVBLHMPrescriptionData(data));                
            }
            return result;
        }

        /// <summary>
        /// Calls BVBLHMPrescription_SetValues and stores the scalar it returns as v.Id, so the same
        /// object comes back with its database id set. The scalar is converted with the invariant
        /// culture. Convert.ToInt64 turns a null scalar into 0 and throws on DBNull. Parameters are
        /// built outside the try, so failures there are not rewrapped.
        /// </summary>
        public BVBLHMPrescription BVBLHMPrescriptionToDB(BVBLHMPrescription v)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("BVBLHMPrescription_SetValues"))
            {
                this.SetBVBLHMPrescriptionData(v, wrapper);
                try
                {
                    var prescriptionId = _Context.ExecuteScalar(wrapper);
                    v.Id = Convert.ToInt64(prescriptionId, CultureInfo.InvariantCulture);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message, ex);
                }
            }
            return v;
        }


        /// <summary>
        /// When no row matches Id, this returns a new, empty BVBLHMPrescription rather than null.
        /// Only the first row is read.
        /// </summary>
        public BVBLHMPrescription BVBLHMPrescriptionFromDB(long Id)
        {
            BVBLHMPrescription b = new BVBLHMPrescription();
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("BVBLHMPrescription_Get"))
            {
                wrapper.AddInParameter("Id", DbType.Int64, Id);
                using (IDataReader data = _Context.ExecuteReader(wrapper))
                {
                    try
                    {
                        if (data.Read())
                        {
                            b = GetBVBLHMPrescriptionData(data);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message, ex);
                    }
                }
            }
            return b;
        }
        
        /// <summary>
        /// Each filter is sent only when set: a positive id, a date that has a value, or a
        /// non-empty name. Omitted filters are absent from the command. The list is built while the
        /// reader is open, and the reader is disposed before the response is returned.
        /// </summary>
        public BVBLHMPrescriptionResponse BVBLHMPrescriptionGetList(BVBLHMPrescriptionRequest r)
        {
            var p = new BVBLHMPrescriptionResponse();
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("BVBLHMPrescriptions_Get"))
            {
                if(r.Id > 0)
                    wrapper.AddInParameter("Id", DbType.Int64, r.Id);
                if (r.CostCenterId > 0)
                    wrapper.AddInParameter("CostCenterId", DbType.Int64, r.CostCenterId);
                if (r.PatientId > 0)
                    wrapper.AddInParameter("PatientId", DbType.Int64, r.PatientId);
                if (r.From.HasValue)
                    wrapper.AddInParameter("From", DbType.DateTime, r.From.Value);
                if (r.Until.HasValue)
                    wrapper.AddInParameter("Until", DbType.DateTime, r.Until.Value);
                if (!string.IsNullOrEmpty(r.PatientName))
                    wrapper.AddInParameter("PatientName", DbType.String, r.PatientName);

                try
                {
                    using (IDataReader data = _Context.ExecuteReader(wrapper))
                    {
                        p.Data = BVBLHMPrescriptionGetList(data);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message, ex);
                }
            }
            return p;
        }

        /// <summary>
        /// The wrapper is created inside the try, so failures while creating it are wrapped too.
        /// Nothing is reported about how many rows were affected.
        /// </summary>
        public void BVBLHMPrescriptionDelete(long id)
        {
            try
            {
                using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("BVBLHMPrescription_Delete"))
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


        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Dal.Common;
using Dorrezo.Common.Data;


namespace Dorrezo.Evlerio.Dal.PatientManagement
{
    /// <summary>
    /// Class for fee exemption data access
    /// </summary>
    public class DataAccessExemptionMechanism : DatabaseAccess
    {
        /// <summary>		
        /// Constructs the DataAccessExemptionMechanism
        /// </summary>
        /// <param name="context">Db Context</param>
        public DataAccessExemptionMechanism(DbContext context)
            : base(context)
        {
        }

        /// <summary>
        /// Gets exemption data for the given patient for every cost center
        /// that the patient is enrolled with.
        /// </summary>
        /// <param name="patientID">ID for the patient</param>
        /// <returns>Exemption information for every cost center the patient
        /// is registered with.</returns>
        public List<Exemption> GetPatientExemptions(long patientID)
        {
            // Without a date, exemptions valid today are returned.
            return GetPatientExemptions(patientID, DateTime.Today);
        }

        /// <summary>
        /// Gets exemption data for the given patient for every cost center valid for the date given
        /// that the patient is enrolled with.
        /// </summary>
        /// <param name="patientID">ID for the patient</param>
        /// <param name="date">Date ref</param>
        /// <returns>Exemption information for every cost center the patient
        /// is registered with.</returns>
        public List<Exemption> GetPatientExemptions(long patientID, DateTime date)
        {
            using (DBCommandWrapper cmd = dbContext.GetStoredProcCommandWrapper("PM_GetExemptionsForPatientAndQuarter"))
            {
                cmd.AddInParameter("patientID", DbType.Int64, patientID);
                cmd.AddInParameter("exemptionDate", DbType.DateTime, date);
                
                using (IDataReader results = dbContext.ExecuteReader(cmd))
                {
                    return ExtractPatientExemptions(results);
                }
            }
        }

        /// <summary>
        /// Updates exemption data if it exists, else create it
        /// </summary>
        /// <param name="exemption">Data to save</param>
        public void SetPatientExemption(Exemption exemption)
        {
            if (exemption == null) throw new ArgumentNullException("exemption");
            using (DBCommandWrapper cmd = dbContext.GetStoredProcCommandWrapper("PM_SetPatientExemption"))
            {
                cmd.AddInParameter("patientID", DbType.Int64, exemption.PatientID);
                cmd.AddInParameter("costCenterID", DbType.Int64, exemption.CostCenterID);
                // The creation date is today's date without time, set here and not taken from the
                // exemption.
                cmd.AddInParameter("exemptionCreateDate", DbType.DateTime, DateTime.Now.Date);
                cmd.AddInParameter("freeOfChargeUntilDate", DbType.DateTime, exemption.FreeOfChargeUntil);
                cmd.AddInParameter("feeExemptionUntilDate", DbType.DateTime, exemption.FeeExemptionUntil);
                cmd.AddInParameter("hasFeeExemption", DbType.Boolean, exemption.HasFeeExemption); 
                
                dbContext.ExecuteNonQuery(cmd);
            }
        }

        /// <summary>
        /// Create new Patient exemption
        /// </summary>
        /// <param name="exemption">Data to save</param>
        public void CreatePatientExemption(Exemption exemption)
        {
            if (exemption == null) throw new ArgumentNullException("exemption");
            using (DBCommandWrapper cmd = dbContext.GetStoredProcCommandWrapper("PM_CreatePatientExemption"))
            {
                cmd.AddInParameter("patientID", DbType.Int64, exemption.PatientID);
                cmd.AddInParameter("costCenterID", DbType.Int64, exemption.CostCenterID);
                cmd.AddInParameter("exemptionCreateDate", DbType.DateTime, DateTime.Now.Date);
                cmd.AddInParameter("freeOfChargeUntilDate", DbType.DateTime, exemption.FreeOfChargeUntil);
                cmd.AddInParameter("feeExemptionUntilDate", DbType.DateTime, exemption.FeeExemptionUntil);
                cmd.AddInParameter("hasFeeExemption", DbType.Boolean, exemption.HasFeeExemption); 
                
                dbContext.ExecuteNonQuery(cmd);
            }
        }
        
        /// <summary>
        /// Updates Patient Exemption only
        /// </summary>
        /// <param name="exemption">Exemption to update</param>
        public void UpdatePatientExemption(Exemption exemption)
        {
            if (exemption == null) throw new ArgumentNullException("exemption");
            using (DBCommandWrapper cmd = dbContext.GetStoredProcCommandWrapper("PM_UpdatePatientExemption"))
            {
                cmd.AddInParameter("patientID", DbType.Int64, exemption.PatientID);
                cmd.AddInParameter("costCenterID", DbType.Int64, exemption.CostCenterID);
                cmd.AddInParameter("freeOfChargeUntilDate", DbType.DateTime, exemption.FreeOfChargeUntil);
                cmd.AddInParameter("feeExemptionUntilDate", DbType.DateTime, exemption.FeeExemptionUntil);
                cmd.AddInParameter("hasFeeExemption", DbType.Boolean, exemption.HasFeeExemption); 
                
                dbContext.ExecuteNonQuery(cmd);
            }
        }
        /// <summary>
        /// Reads the exemption values from the datareader and stores them in
        /// the list
        /// </summary>
        /// <param name="dr">Reader to read from</param>
        /// <returns>List of exemption values</returns>
        private List<Exemption> ExtractPatientExemptions(IDataReader dr)
        {
            List<Exemption> exemptions = new List<Exemption>();
            DataReaderHelper drh = new DataReaderHelper(dr);
            Exemption exemption = null;
            while (dr.Read())
            {
                exemption = new Exemption();
                exemption.PatientID = drh.GetInt64("patientID");
                exemption.CostCenterID = drh.GetInt64("costCenterID");
                // Nullable columns are only copied when present, so a null leaves the property at
                // whatever a new Exemption holds.
                if (!drh.IsDBNull("freeOfChargeUntilDate")) exemption.FreeOfChargeUntil = drh.GetDateTimeSafe("freeOfChargeUntilDate");
                if (!drh.IsDBNull("feeExemptionUntilDate")) exemption.FeeExemptionUntil = drh.GetDateTimeSafe("feeExemptionUntilDate");
                if (!drh.IsDBNull("hasFeeExemption")) exemption.HasFeeExemption = drh.GetBooleanSafe("hasFeeExemption");
                exemptions.Add(exemption);
            }
            return exemptions;
        }

        /// <summary>
        /// Public method for filling exemption data in a Patient object
        /// </summary>
        /// <param name="patient">Patient object in which to fill missing
        /// data</param>
        internal void FillPatientExemptionData(Patient patient)
        {
            if (patient == null)
            {
                throw new ArgumentNullException("patient");
            }
            List<Exemption> exemptions = GetPatientExemptions(patient.PatientID);
            // The patient's list is replaced only when rows came back; an empty result keeps the
            // list it already had.
            if (exemptions != null && exemptions.Count > 0) patient.ExemptionList = exemptions;
        }

        /// <summary>
        /// Updates any new or modified exemption values in the database
        /// </summary>
        /// <param name="patient">Patient object</param>
        internal void SavePatientExemptionData(Patient patient)
        {
            foreach (Exemption exemption in patient.ExemptionList)
            {
                // Exemptions whose PatientID is -1 are skipped and never written.
                if (exemption.PatientID != -1)
                {
                    // Every other exemption goes through the set procedure, which updates or
                    // creates it, so unchanged entries are saved again too.
                    SetPatientExemption(exemption);
                }
            }
        }
    }
}

using System;
using System.Web.Services;
using System.Web.Services.Protocols;

using Microsoft.Web.Services3;

using Dorrezo.Common.Collections;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.Medication;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Dal.Medication;
using Dorrezo.Evlerio.Services.Legacy.Contract.Medication;

namespace Dorrezo.Evlerio.ServerModule.Medication
{
    /// <summary>
    /// The legacy medication service (083's MedicationServiceProxy, served as "Medication"): a
    /// patient's continuous medication and the users' medication categories and their entries,
    /// over 103's MedicationDatabaseAccess. The writes that the data layer joins to the patient
    /// record entry, or that delete a category with its entries and children, run in one
    /// transaction. Failures reach the client as SOAP faults with the exception's message.
    /// </summary>
    [WebService(Name = "Medication", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class MedicationService : IMedicationService
    {
        #region Continuous medication

        public PatientRecordEntry CreateContinuousMedicationForPatient(PatientRecordEntry entry)
        {
            return InTransaction(da => da.InsertContinuousMedication(entry));
        }

        public void UpdateContinuousMedication(PatientRecordEntry entry)
        {
            InTransaction(da => { da.UpdateContinuousMedication(entry); return entry; });
        }

        /// <summary>Deletes the medication together with its patient record entry.</summary>
        public void DeleteContinousMedication(long continousMedicationID)
        {
            InTransaction(da => { da.DeleteContinuousMedication(continousMedicationID, true); return continousMedicationID; });
        }

        public ContinuousMedication CheckContinuousMedicationExistsForPatient(string pharmaceuticalCentralNumber, long patientID)
        {
            return Read(da => da.CheckContinuousMedicationExistsForPatient(pharmaceuticalCentralNumber, patientID));
        }

        public ContinuousMedication FindContinuousMedicationByID(long continuousMedicationID)
        {
            return Read(da => da.FindContinuousMedicationByID(continuousMedicationID));
        }

        public ContinuousMedication[] FindContinuousMedicationsByPatientID(long patientID)
        {
            return Read(da => ToArray(da.FindContinuousMedicationsByPatientID(patientID)));
        }

        /// <summary>
        /// The medications whose intake started and ended within the given bounds; a null bound
        /// leaves that side open, and a medication without an end matches only an open end range.
        /// </summary>
        public ContinuousMedication[] FindContinuousMedicationsByPatientID(long patientID, DateTime? minIntakeStartDate, DateTime? maxIntakeStartDate, DateTime? minIntakeEndDate, DateTime? maxIntakeEndDate)
        {
            return Array.FindAll(FindContinuousMedicationsByPatientID(patientID), m =>
                (minIntakeStartDate == null || m.IntakeStart >= minIntakeStartDate)
                && (maxIntakeStartDate == null || m.IntakeStart <= maxIntakeStartDate)
                && (minIntakeEndDate == null || (m.IntakeEnd != null && m.IntakeEnd >= minIntakeEndDate))
                && (maxIntakeEndDate == null || (m.IntakeEnd != null && m.IntakeEnd <= maxIntakeEndDate)));
        }

        public DictionaryWrapper<long, FormularContainer> FindPrescriptionsByPatientID(long patientID)
        {
            return Read(da => new DictionaryWrapper<long, FormularContainer>(da.FindRezepteByPatientID(patientID)));
        }

        #endregion

        #region Medication categories

        /// <summary>The user's categories as a tree: the root categories, each with its children.</summary>
        public MedicationCategory[] FindMedicationCategoriesByEvlerioUserID(long evlerioUserID)
        {
            return Read(da => da.FindMedicationCategoriesByEvlerioUserID(evlerioUserID).ToArray());
        }

        public MedicationCategory CreateMedicationCategory(MedicationCategory medicationCategory)
        {
            return Read(da => { da.InsertMedicationCategory(medicationCategory); return medicationCategory; });
        }

        public void UpdateMedicationCategory(MedicationCategory medicationCategory)
        {
            Read(da => { da.UpdateMedicationCategory(medicationCategory); return medicationCategory; });
        }

        /// <summary>Deletes the category with its entries and, when deep, the children it carries.</summary>
        public void DeleteMedicationCategory(MedicationCategory medicationCategory, bool deep)
        {
            InTransaction(da => { da.DeleteMedicationCategory(medicationCategory, deep); return medicationCategory; });
        }

        public MedicationCategoryEntry[] FindMedicationCategoryEntriesByCategoryID(long medicationCategoryID)
        {
            return Read(da => ToArray(da.FindMedicationCategoryEntriesByCategoryID(medicationCategoryID)));
        }

        public MedicationCategoryEntry CreateMedicationCategoryEntry(MedicationCategoryEntry entry)
        {
            return Read(da => { da.InsertMedicationCategoryEntry(entry); return entry; });
        }

        public void UpdateMedicationCategoryEntry(MedicationCategoryEntry medicationCategoryEntry)
        {
            Read(da => { da.UpdateMedicationCategoryEntry(medicationCategoryEntry); return medicationCategoryEntry; });
        }

        public void DeleteMedicationCategoryEntry(MedicationCategoryEntry entry)
        {
            Read(da => { da.DeleteMedicationCategoryEntry(entry); return entry; });
        }

        public MedicationCategoryEntry FindMedicationCategoryEntry(long medicationCategoryID, string pharmaceuticalCentralNumber)
        {
            return Read(da => da.FindMedicationCategoryEntry(medicationCategoryID, pharmaceuticalCentralNumber));
        }

        public bool CheckMedicationCategoryEntryExists(long medicationCategoryID, string pharmaceuticalCentralNumber)
        {
            return Read(da => da.CheckMedicationCategoryEntryExists(medicationCategoryID, pharmaceuticalCentralNumber));
        }

        #endregion

        private static T[] ToArray<T>(System.Collections.Generic.List<T> list)
        {
            return list == null ? new T[0] : list.ToArray();
        }

        private static T Read<T>(Func<MedicationDatabaseAccess, T> call)
        {
            try
            {
                using (DbContext db = new DbContext())
                {
                    return call(new MedicationDatabaseAccess(db));
                }
            }
            catch (Exception exc)
            {
                throw new SoapException(exc.Message, SoapException.ClientFaultCode);
            }
        }

        private static T InTransaction<T>(Func<MedicationDatabaseAccess, T> call)
        {
            using (DbContext db = new DbContext())
            {
                try
                {
                    db.BeginTransaction();
                    T result = call(new MedicationDatabaseAccess(db));
                    db.Commit();
                    return result;
                }
                catch (Exception exc)
                {
                    if (db.InTransaction)
                        db.Rollback();
                    throw new SoapException(exc.Message, SoapException.ClientFaultCode);
                }
            }
        }

        public void Dispose()
        {
        }
    }
}

/*
 * Builds a blank patient record entry for a patient and entry type, picking an empty detail object
 * from the type's SystemEntryType and filling every other constructor argument with fixed
 * defaults.
 */
using System;

using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Ops;

namespace Dorrezo.Evlerio.Beo.Phr
{
    public static class EntryDetailFactory
    {
        public static PatientRecordEntry CreateEmptyEntry(
            long patientId, DateTime timeInserted, EntryType entryType)
        {
            // The check must come first, because the switch reads entryType.SystemEntryType.
            if (entryType == null)
                throw new ArgumentNullException("entryType");

            AbstractPatientRecordEntryDetail detail = null;
            switch (entryType.SystemEntryType)
            {
                case SystemEntryType.Diagnosis:
                    detail = new ScheinDiagnosis();
                    break;
                case SystemEntryType.OperationProcedureKey:
                    detail = new PatientOps();
                    break;
                // These four types, like Prescription here, leave detail null, so the entry is
                // built without any detail object.
                case SystemEntryType.Prescription:
                    break;
                case SystemEntryType.CertificateOfDisability:
                    break;
                case SystemEntryType.Leistung:
                    break;
                case SystemEntryType.PatientReceipt:
                    break;
                // Every other value, including Other, gets an empty text detail.
                default:
                    detail = new SimpleTextEntryDetail(string.Empty);
                    break;
            }

            // Only timeInserted comes from the caller; the next timestamp is always the current
            // local time.
            PatientRecordEntry entry = new PatientRecordEntry(
                patientId, entryType, detail, timeInserted, DateTime.Now, 
                -1, PatientRecordEntry.ColorMarkerDefault, string.Empty, 
                false, PrgExportStatus.None, -1, -1, AccountingMode.All);

            return entry;
        }
    }
}

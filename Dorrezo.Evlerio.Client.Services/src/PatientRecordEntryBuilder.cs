/*
 * Builds a patient record entry for a dynamic form callback. Build loads the stored entry by id
 * through IPatientRecordService, then passes the form's component queryable, the current
 * DetailText and the GDT client to OverrideDetailText and stores what it returns. Private helpers
 * collect the medications chosen in MedicationSelector components and map receipt form names to
 * numeric receipt types.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Gdt;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Common;
using Dorrezo.FormDesigner.FormElements;
using Dorrezo.Evlerio.Beo.Medication;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Klasse zum Erzeugen von PatientRecordEntries anhand der IComponentQueryable Schnittstelle
    /// </summary>
    internal partial class PatientRecordEntryBuilder
    {
        /// <summary>
        /// Erzeugt einen PatientRecordEntry anhand der IComponentQueryable Schnittstelle.
        /// </summary>
        /// <param name="queryable">Schnittstelle zum Suchen im FormdesignerComponents</param>
        /// <param name="patient">Patient für den der Eintrag erzeugt wird</param>
        /// <param name="recordEntryId">Id des Errgebnisses vom ServicceCall</param>
        /// <param name="gdtClient">GdtClient, falls der Verlauf über GDT Abarbeitet wird</param>
        /// <returns>Bearbeiteter PatientRecordEntry</returns>
        public PatientRecordEntry Build(IComponentQueryable queryable, Patient patient, long recordEntryId, GdtClient gdtClient)
        {
            // All three arguments are checked before any service call; patient is only validated
            // here, because the entry is looked up by id alone.
            Guard.ArgumentNotNull(queryable, "queryable");
            Guard.ArgumentNotNull(gdtClient, "gdtClient");
            Guard.ArgumentNotNull(patient, "patient");

            // The stored entry is fetched first so that its existing DetailText can be handed to
            // the override step.
            PatientRecordEntry entry = GetOriginalPatientRecordEntry(recordEntryId);
            entry.DetailText = OverrideDetailText(queryable, entry.DetailText, gdtClient);
            return entry;
        }

        private PatientRecordEntry GetOriginalPatientRecordEntry(long recordEntryId)
        {
            IPatientRecordService prs = ServiceManager.GetService<IPatientRecordService>();
            // A missing service raises an exception instead of giving a null result, because Build
            // has no entry to work on without it.
            if (prs == null)
                throw new ApplicationException("IPatientRecordService not available");
            return prs.GetPatientRecordEntryById(recordEntryId, AppRuntime.MainWindow);
        }

        private List<Dorrezo.Fxr.Elements.Medication> GetMedications(IComponentQueryable queryable)
        {
            // Selectors without a medication are skipped, so the list keeps FindAll's order and is
            // empty when no selector holds a medication.
            Component[] selectors = queryable.FindAll(x => x is MedicationSelector);
            List<Dorrezo.Fxr.Elements.Medication> medications = new List<Dorrezo.Fxr.Elements.Medication>();
            foreach (Component component in selectors)
            {
                MedicationSelector selector = component as MedicationSelector;
                if (selector != null && selector.HasMedication)
                    medications.Add(selector.Medication);
            }
            return medications;
        }

        /// <summary>
        /// errechnet den Typen für die formular-instanz
        /// </summary>
        /// <param name="receiptUniqueName">String der Quittung</param>
        /// <returns>-1 wenn kein Quittungstyp bekannt</returns>
        private int GetReceiptType(string receiptUniqueName)
        {
            // Five case groups map to 0 to 4, and two names share 3; any other name, including
            // null, falls through and keeps -1. Example: an unlisted name returns -1.
            int receiptType = -1;
            switch (receiptUniqueName)
            {
                case ("DORREZO_DE_RezeptKV"):
                    receiptType = 0;
                    break;
                case ("DORREZO_DE_RezeptBTM"):
                    receiptType = 1;
                    break;
                case ("DORREZO_DE_RezeptGruen"):
                    receiptType = 2;
                    break;
                case ("DORREZO_DE_RezeptPrivat"):
                case ("CO_DE_RezeptPrivat"):
                    receiptType = 3;
                    break;
                case ("CO_DE_RP_SSB_BY"):
                    receiptType = 4;
                    break;
            }
            return receiptType;
        }
    }
}

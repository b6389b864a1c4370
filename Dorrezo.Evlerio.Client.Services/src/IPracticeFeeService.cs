/*
 * Declares the client-side contract for practice fees, on top of IService. Two events carry
 * PracticeFeeEventArgs when a fee is updated or deleted. The methods check patient and cost-bearer
 * conditions, create, read, update and delete fees and their Leistung links, and report status and
 * totals over date ranges. Many calls also take an IWin32Window owner, so callers must pass a
 * Windows Forms window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;

namespace Dorrezo.Evlerio.Client.Services
{
    public interface IPracticeFeeService : IService
    {
        event EventHandler<PracticeFeeEventArgs> PracticeFeeUpdated;
        event EventHandler<PracticeFeeEventArgs> PracticeFeeDeleted;
        bool CheckFeeExemption(Patient patient, Schein schein);
        bool CheckFullOfAge(Patient patient, DateTime referenceDate);
        bool CheckPatientRecordEntry(string pseudoZiffer, long patientId, long scheinId, IWin32Window owner);
        bool CheckSonstigeKostentraeger(KVK kvk);
        /// <summary>
        /// Both IDs are plain longs, so callers pass identifiers rather than loaded objects.
        /// </summary>
        void CreatePracticeFeeLeistung(long practiceFeeID, long leistungID);
        PracticeFee CreateNewPracticeFee(Patient patient, Schein schein, IWin32Window owner);
        void DeletePracticeFee(PracticeFee practiceFee, IWin32Window owner);
        void DeletePracticeFeeLeistungByLeistungId(long leistungID);
        DirectDebit GetDirectDebit(long patientId, IWin32Window owner);
        bool GetPseudozifferDialog(string pseudoziffer, string kurztext, Schein schein);
        bool GetPseudozifferDialogAufnahme(Patient patient, Schein schein);
        PracticeFee GetPracticeFeeForSchein(long scheinId, IWin32Window owner);
        List<ScheinUebersicht> GetScheinUebersichtGesamt(long patientId, IWin32Window owner);
        /// <summary>
        /// Two overloads exist, and only the second takes the isNewSchein flag.
        /// </summary>
        void GetUpdatePracticeFeeDialog(PracticeFee practiceFee);
        void GetUpdatePracticeFeeDialog(PracticeFee practiceFee, bool isNewSchein);
        bool PracticeFeeHasLeistung(long leistungId);
        void SetDirectDebit(DirectDebit directDebit, IWin32Window owner);
        /// <summary>
        /// These overloads differ in input and result: one takes a Patient and returns a bool, the
        /// other takes a PracticeFee and returns nothing.
        /// </summary>
        bool UpdatePracticeFee(Patient patient, IWin32Window owner);
        void UpdatePracticeFee(PracticeFee practiceFee, IWin32Window owner);
        /// <summary>
        /// Filters by date range, cost center ID and three string criteria, and returns an array
        /// rather than a List.
        /// </summary>
        PracticeFeeStateOverView[] GetPracticeFeeStateOverview(DateTime fromDate, DateTime untilDate,
            string accountingType, string practiceFeeState, string kvArea, long costCenterId);

        /// <summary>
        /// Besides the status string, it hands back a Color, a tooltip text and an
        /// enablePracticeFee flag through out parameters, so one call yields everything a caller
        /// needs.
        /// </summary>
        string GetPracticeFeeStatus(PracticeFee practiceFee, Patient patient, long costCenterId, KVK kvk, Schein schein,
            out Color color, out string toolTip, out bool enablePracticeFee);
        /// <summary>
        /// Uses the same date, accounting type and cost center filters as the overview query, but
        /// without state or KV area.
        /// </summary>
        int GetPracticeFeePaidCash(DateTime fromDate, DateTime untilDate, string accountingType, long costCenterId);
    }
}

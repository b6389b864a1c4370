/*
 * Connects the client UI to the legacy practice-fee backend. It creates, reads, updates and
 * deletes practice fee records, links them to billed Leistungen, and decides for each Schein
 * whether a fee is due, waived or not needed. Backend calls go through an IPracticeFeeService
 * proxy taken from Dorrezo.Common.Services.ServiceManager, which is disposed after each call.
 * Schein, Leistung, patient, user and KT lookups come from the client ServiceManager and are not
 * disposed. Once service initialization completes, the class listens for newly added Scheine and
 * asks the user whether to create a fee or an 80032 pseudo-number entry.
 * UpdatePracticeFee(Patient, ...) reconciles a patient's current Scheine with the stored fees, and
 * GetPracticeFeeStatus turns the same rules into display text, colour, tooltip and button state
 * for the UI.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Web.Services;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.KT;
using Dorrezo.Common;
using Dorrezo.Evlerio.Services.Legacy.Contract.Accounting;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Services.LeistungService;

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFee
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    using PracticeFee = Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement.PracticeFee;
    using IPracticeFeeService = Dorrezo.Evlerio.Services.Legacy.Contract.Accounting.IPracticeFeeService;
    using IPatientManagementService = Dorrezo.Evlerio.Client.Services.IPatientManagementService;

    /// <summary>
    /// Provides access to the practice fee management
    /// </summary>
    public class PracticeFeeService : Dorrezo.Evlerio.Client.Services.IPracticeFeeService
    {
        #region CTOR

        /// <summary>
        /// The constructor only registers for InitializationCompleted. The ScheinAdded subscription
        /// is made later in ServiceManager_InitializationCompleted, because the Schein management
        /// service is looked up only after the manager reports that initialization has finished.
        /// </summary>
        public PracticeFeeService()
        {
            // Each constructed instance adds its own handler, so every instance reacts separately
            // to each added Schein.
            ServiceManager.InitializationCompleted += new EventHandler(ServiceManager_InitializationCompleted);
        }

        #endregion CTOR

        #region Private methods

        /// <summary>
        /// Overload that passes isNewSchein = false. UpdatePracticeFee uses it for Scheine that
        /// already existed before this reconciliation run.
        /// </summary>
        private void GetCreatePracticeFeeDialog(Patient patient, Schein schein, IWin32Window owner)
        {
            GetCreatePracticeFeeDialog(patient, schein, owner, false);
        }

        /// <summary>
        /// Opens the practice fee dialog for the given patient 
        /// and schein.
        /// </summary>
        /// <param name="patient">Patient with which the practice fee should get created.</param>
        /// <param name="schein">Schein for which the practice fee should get created.</param>
        /// <param name="owner">Owner</param>
        private void GetCreatePracticeFeeDialog(Patient patient, Schein schein, IWin32Window owner, bool isNewSchein)
        {
            // patient is required because CreateNewPracticeFee reads patient.PatientID. schein may
            // be null; the fee is then dated now and carries no ScheinId.
            if (patient == null) throw new ArgumentNullException("patient");

            // CreateNewPracticeFee already stores the record in the backend, so the dialog that
            // follows edits a persisted fee. A null result, which comes from a backend id of -1,
            // skips the dialog entirely.
            var practiceFee = CreateNewPracticeFee(patient, schein, owner);

            if (practiceFee != null)
                GetUpdatePracticeFeeDialog(practiceFee, isNewSchein);
        }

        /// <summary>
        /// return list of practice fee depending on entered QAB
        /// </summary>
        /// <param name="patient">Patient</param>
        /// <param name="date">Current date</param>
        /// <param name="owner">Owner</param>
        /// <returns>arrya of practice fee</returns>
        private PracticeFee[] GetActualPracticeFeeForPatient(Patient patient, DateTime date, IWin32Window owner)
        {
            PracticeFee[] practiceFee;

            // The backend selects fees by patient and by the quarter that contains date. The proxy
            // is disposed as soon as the call returns, before the result is inspected.
            using (var disp = Dorrezo.Common.Services.ServiceManager.GetService<IPracticeFeeService>())
            {
                practiceFee = disp.GetPracticeFeeForPatientAndQuarter(patient, date);
            }

            // An empty result is turned into null, so both PracticeFeeEntryExists overloads test
            // for null only and never look at Length.
            if (practiceFee.Length > 0)
                return practiceFee;

            return null;
        }

        private PracticeFee GetPracticeFeeById(PracticeFee practiceFee, IWin32Window owner)
        {
            // Reloads the fee by its PracticeFeeId and returns the backend copy instead of the
            // object passed in. owner is not read.
            using (var disp = Dorrezo.Common.Services.ServiceManager.GetService<IPracticeFeeService>())
            {
                practiceFee = disp.GetPracticeFeeById(practiceFee.PracticeFeeId);
            }

            return practiceFee;
        }

        /// <summary>
        /// Deletes the PhrEntries of the given schein that are linked to a practice fee; 80032 only if requested.
        /// </summary>
        /// <param name="patientId">ID of the patient</param>
        /// <param name="scheinId">ID of the patient scheine</param>
        /// <param name="delete80032">Indicates if 80032 must be deleted too</param>
        /// <param name="owner">Owner</param>
        private void DeletePhrEntriesForCurrentSchein(long patientId, long scheinId, ref bool delete80032, IWin32Window owner)
        {
            // Walks all Leistungen of the Schein and offers to delete only those linked to a
            // practice fee; unlinked Leistungen are never touched. The ref flag works in both
            // directions. Passed in as true, linked 80032 entries are prompted for like any other.
            // Passed in as false, a linked 80032 entry is kept and the flag is set to true,
            // telling the caller such an entry exists. patientId is not read. owner is cast to
            // Control for MessageDialog.YesNo, so it must be a Control.
            var hwnd = owner;
            var answer = DialogResult.Cancel;

            var leistungService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<ILeistungsvergabeService>();
            // The Leistung list is read once, up front. Deletions inside the loop act on the
            // backend, not on this list, so the iteration is not disturbed.
            var leistungen = leistungService.GetLeistungByScheinId(scheinId, hwnd);

            foreach (var leistung in leistungen)
            {
                // Non-80032 entries that are linked to a fee. The Schein is reloaded for each such
                // entry to build the prompt text from its type display text, its id and the
                // entry's FK5001 code.
                if (leistung.FK5001 != SR.PseudoZiffer80032 &&
                    PracticeFeeHasLeistung(leistung.LeistungId))
                {
                    var scheinMgmt = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IScheinManagementService>();
                    var schein = scheinMgmt.GetScheinByID(scheinId);

                    answer = MessageDialog.YesNo((Control)hwnd,
                        string.Format(Dorrezo.Evlerio.Module.Accounting.SR.PracticeFeeEditControl_MessageDeleteLeistung,
                                      ContainerTools.GetDisplayText(schein.ScheinType, null, null),
                                      schein.ScheinId.ToString(),
                                      leistung.FK5001));

                    // The link row is removed before the Leistung and its PHR entry, so no link is
                    // left pointing at a deleted Leistung. Answering No leaves both in place.
                    if (answer == DialogResult.Yes)
                    {
                        DeletePracticeFeeLeistungByLeistungId(leistung.LeistungId);
                        leistungService.DeleteLeistungAndPhrEntry(leistung.LeistungId, schein, hwnd);
                    }
                }
                else
                    if (leistung.FK5001 == SR.PseudoZiffer80032 &&
                        PracticeFeeHasLeistung(leistung.LeistungId))
                    {
                        // Example: UpdatePracticeFee passes false when the patient has become
                        // exempt. The first linked 80032 entry then flips the flag to true without
                        // any prompt. Any later linked 80032 entry in the same Schein is prompted
                        // for, because the flag is now true.
                        if (delete80032)
                        {
                            var scheinMgmt = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IScheinManagementService>();
                            var schein = scheinMgmt.GetScheinByID(scheinId);

                            answer = MessageDialog.YesNo((Control)hwnd,
                                string.Format(Dorrezo.Evlerio.Module.Accounting.SR.PracticeFeeEditControl_MessageDeleteLeistung,
                                              ContainerTools.GetDisplayText(schein.ScheinType, null, null),
                                              schein.ScheinId.ToString(),
                                              leistung.FK5001));

                            if (answer == DialogResult.Yes)
                            {
                                DeletePracticeFeeLeistungByLeistungId(leistung.LeistungId);
                                leistungService.DeleteLeistungAndPhrEntry(leistung.LeistungId, schein, hwnd);
                            }
                        }
                        else
                            delete80032 = true;
                    }
            }
        }

        private void DeletePracticeFeeLeistungen(long scheinID)
        {
            // Deletes every fee-linked Leistung of the Schein without asking, with the main window
            // as owner. The Schein is loaded once, because DeleteLeistungAndPhrEntry needs it for
            // each deletion.
            var mainWindo = AppRuntime.MainWindow;
            var leistungService = ServiceManager.GetService<ILeistungsvergabeService>();
            var scheinService = ServiceManager.GetService<IScheinManagementService>();
            var leistungen = leistungService.GetLeistungByScheinId(scheinID, mainWindo);
            var schein = scheinService.GetScheinByID(scheinID);
            foreach (var leistung in leistungen)
            {
                // Same order as in DeletePhrEntriesForCurrentSchein: the link first, then the
                // Leistung and its PHR entry. 80032 entries get no special treatment here.
                if (PracticeFeeHasLeistung(leistung.LeistungId))
                {
                    DeletePracticeFeeLeistungByLeistungId(leistung.LeistungId);
                    leistungService.DeleteLeistungAndPhrEntry(leistung.LeistungId, schein, mainWindo);
                }
            }
        }

        private void ServiceManager_InitializationCompleted(object sender, EventArgs e)
        {
            // If the Schein management service is not registered, no handler is attached, and
            // newly added Scheine never start the fee workflow.
            var scheinMngSvc = ServiceManager.GetService<IScheinManagementService>();
            if (scheinMngSvc != null)
            {
                scheinMngSvc.ScheinAdded += new EventHandler<ScheinAddedEventArgs>(ScheinManagementService_ScheinAdded);
            }
        }

        private void ScheinManagementService_ScheinAdded(object sender, ScheinAddedEventArgs e)
        {
            // ivChanged marks a qualifying IV Schein. Later, in the exempt branch, it suppresses
            // the admission pseudo-number dialog.
            var ivChanged = false;
            // Only Konsiliar-, Überweisungs- and IV Scheine are handled here; every other Schein
            // type returns at once.
            if (e.AddedSchein.ScheinType != ScheinType.Konsiliarschein
                && e.AddedSchein.ScheinType != ScheinType.Ueberweisung
                && e.AddedSchein.ScheinType != ScheinType.IvSchein)
                return;

            // An IvSchein that PracticeFeeHelper.IsIvSchein rejects is ignored as well.
            if (e.AddedSchein is IvSchein)
            {
                var ivSchein = e.AddedSchein as IvSchein;
                if (!PracticeFeeHelper.IsIvSchein(ivSchein))
                    return;

                ivChanged = true;
            }

            // Scheine valid from the fixed cutoff date onward get no fee handling at all.
            // UpdatePracticeFee uses the same cutoff before it opens its create dialog.
            if (e.AddedSchein.ValidFrom >= new DateTime(2013, 1, 1))
                return;

            //Only add practice fee entry if KVK type = GKV
            KVK kvk = null;
            // If the KVK service or the KVK record is missing, the insurance check is skipped and
            // processing continues with kvk null. A KVK that is found must be of insurance type
            // GKV, or the handler returns.
            var kvkSvc = Dorrezo.Common.Services.ServiceManager.GetService<IKvkService>();
            if (kvkSvc != null)
            {
                kvk = kvkSvc.GetKvkByID(e.AddedSchein.KvkId);
                if (kvk != null &&
                    (kvk.GetInsuranceType() != InsuranceTypes.GKV))
                    return;
            }

            Patient patient = null;
            var hwnd = AppRuntime.MainWindow;
            var patientService = ServiceManager.GetService<IPatientManagementService>();
            // If the patient service is missing, the handler ends without doing anything.
            if (patientService != null)
            {
                patient = patientService.GetPatientByID(e.AddedSchein.PatientId, hwnd);

                var scheinService = ServiceManager.GetService<IScheinManagementService>();
                // Reference date for the age check. If the current quarter compares greater than
                // the quarter of the Schein's creation date, the Schein belongs to a past quarter
                // and its creation date is used; otherwise today is used. Example: a Schein
                // created last quarter is judged by the patient's age on its creation day, and one
                // created this quarter by the patient's age today.
                var referenceDate = new QuarterComparer().Compare(scheinService.GetCurrentQuarter(), scheinService.GetQuarter(e.AddedSchein.CreationDate)) > 0 ? e.AddedSchein.CreationDate : DateTime.Now;
    
                // A patient who is not found, or who is not of full age at the reference date,
                // falls into the else branch, and nothing is created.
                if (patient != null && CheckFullOfAge(patient, referenceDate))
                {
                    var selectedCostCenter = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter();
                    var costCenterId = selectedCostCenter.ID;
                    // Writes the cost-center exemption onto the patient object, where
                    // CheckFeeExemption reads it. This changes the patient instance as a side
                    // effect.
                    patient.Exemption = patient.GetExemptionForCostCenter(costCenterId);

                    // Exempt path: no fee is created. For a non-IV Schein, the admission dialog
                    // decides whether an 80032 pseudo-number Leistung is added, placed at the
                    // Schein's creation date.
                    if (patient.Exemption != null && (CheckFeeExemption(patient, e.AddedSchein)))
                    {
                        var expectedPhr80032 = false;

                        if (!ivChanged)
                            expectedPhr80032 = GetPseudozifferDialogAufnahme(patient, e.AddedSchein);

                        if (expectedPhr80032)
                            CreateNewPhrLeistung(hwnd, SR.PseudoZiffer80032, e.AddedSchein, e.AddedSchein.CreationDate);
                    }
                    else
                    {
                        //Check if there is already an entry in practice fee for this patient and this schein
                        if (!PracticeFeeEntryExists(patient, e.AddedSchein, hwnd))
                        {
                            // With kvk null (service or record missing), no dialog is opened. A
                            // cost bearer that is not SKT opens the create dialog directly, with
                            // isNewSchein true.
                            if (kvk != null)
                            {
                                if (!CheckSonstigeKostentraeger(kvk))
                                {
                                    GetCreatePracticeFeeDialog(patient, e.AddedSchein, hwnd, true);
                                }
                                else
                                {
                                    // For SKT cost bearers, the KT master record is looked up by
                                    // VKNR. Cost-bearer groups in the special-rule list skip the
                                    // fee silently. All other groups get a Yes/No prompt, and Yes
                                    // opens the create dialog.
                                    var ktService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IKTService>();
                                    var ktStammsatz = ktService.KTGetStammsatzByVknr(kvk.VKNR);

                                    var kostentraegergruppe = ktStammsatz.KostentraegergruppeCode;
                                    var sonderregelungenSKT = new List<string> { "75" }; //Gruppencode 75 Schwerpflegekasse

                                    if (!sonderregelungenSKT.Contains(kostentraegergruppe))
                                    {
                                        var result = MessageDialog.YesNo(AppRuntime.MainWindow, SR.PraxisGebuehrAbfrageSKT);
                                        if (result == DialogResult.Yes)
                                            GetCreatePracticeFeeDialog(patient, e.AddedSchein, hwnd, true);
                                    }
                                }
                            }
                        }
                    }
                }
                else //Patient ist unter 18 Jahren -> bei Scheinanlage wird auf Praxisgebühr verzichtet.
                {
                    return;
                }
            }
        }

        private void CreateNewPhrLeistung(IWin32Window hwnd, string pseudozifferText, Schein schein, DateTime dateOfPlacing)
        {
            //Dialog Pseudoziffer unterdrücken
            var leiMgmtSvc = ServiceManager.GetService<ILeistungsvergabeService>();
            // Every caller in this class passes SR.PseudoZiffer80032 and the Schein's creation
            // date.
            leiMgmtSvc.CreatePhrLeistungenFromQuickEntry(hwnd, pseudozifferText, schein, dateOfPlacing, false);
        }

        private bool PracticeFeeEntryExists(Patient patient, DateTime date, IWin32Window owner)
        {
            // Cost-center variant. Returns true when any fee of the patient in the quarter of date
            // belongs to a Schein whose SurgeryId equals the selected cost-center ID. The loop
            // does not stop at the first match, so the Schein of every fee is loaded.
            var entryExists = false;
            var practiceFee = GetActualPracticeFeeForPatient(patient, date, owner);

            if (practiceFee != null)
            {
                var scheinMgmt = ServiceManager.GetService<IScheinManagementService>();
                var userService = ServiceManager.GetService<IUserManagementService>();
                var costCenterId = userService.GetSelectedCostCenter().ID;

                foreach (var p in practiceFee)
                {
                    var schein = scheinMgmt.GetScheinByID(p.ScheinId.Value);
                    if (schein.SurgeryId == costCenterId)
                        entryExists = true;
                }
            }

            return entryExists;
        }

        private List<ScheinUebersicht> GetScheinUebersichtAktuell(long patientId, int quarter, IWin32Window owner)
        {
            using (var disp = Dorrezo.Common.Services.ServiceManager.GetService<IPracticeFeeService>())
            {
                // A null array from the backend becomes an empty list, so callers can iterate
                // without a null check.
                return new List<ScheinUebersicht>(disp.GetScheinUebersichtAktuell(patientId, quarter) ?? new ScheinUebersicht[0]);
            }
        }

        private bool PracticeFeeEntryExists(Patient patient, Schein schein, IWin32Window owner)
        {
            // Schein variant. Looks up the patient's fees in the quarter of the Schein's creation
            // date and returns true only if one is tied to this exact Schein, with the same
            // ScheinId and the same SurgeryId.
            var entryExists = false;
            var practiceFee = GetActualPracticeFeeForPatient(patient, schein.CreationDate, owner);

            if (practiceFee != null)
            {
                var scheinMgmt = ServiceManager.GetService<IScheinManagementService>();
                foreach (var p in practiceFee)
                 {
                     // Fees without a ScheinId cannot belong to the Schein and are skipped before
                     // the lookup.
                     if (!p.ScheinId.HasValue)
                         continue;
                     var s = scheinMgmt.GetScheinByID(p.ScheinId.Value);
                     if (s.SurgeryId == schein.SurgeryId && s.ScheinId == schein.ScheinId)
                         entryExists = true;
                 }
            }

            return entryExists;
        }
        private static string IntToString(int i)
        {
            return i.ToString();
        }

        /// <summary>
        /// The patient's exemption of the cost center at the date when it frees the patient from
        /// the fee, else null.
        /// </summary>
        private static Exemption FindExemptionForCostCenter(Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService patientService, Patient patient, DateTime referenceDate, long costCenterId)
        {
            // Loads the patient's exemptions valid at referenceDate from the legacy patient
            // service and takes the first one whose CostCenterID matches. List.Find returns null
            // when none matches.
            var exemption = new List<Exemption>(patientService.GetPatientExemptions(patient.PatientID, referenceDate)).Find(delegate(Exemption e) { return e.CostCenterID == costCenterId; });
            // A matching exemption with neither until-date counts as no exemption. This is the
            // same test GetPracticeFeeStatus applies in its first branch.
            return exemption != null && (exemption.FreeOfChargeUntil != null || exemption.FeeExemptionUntil != null) ? exemption : null;
        }

        #endregion Private methods

        #region IPracticeFeeManagementService Members

        /// <summary>
        /// Event that fires when a practice fee was updated (Value, Date, Paid)
        /// </summary>
        public event EventHandler<PracticeFeeEventArgs> PracticeFeeUpdated;

        /// <summary>
        /// Event that fires when a practice fee was deleted
        /// </summary>
        public event EventHandler<PracticeFeeEventArgs> PracticeFeeDeleted;

        /// <summary>
        /// Returns true, if patient is over 18 years old else false.
        /// </summary>
        /// <param name="patient">Patient</param>
        /// <param name="referenceDate">Reference-Date</param>
        /// <returns></returns>
        public bool CheckFullOfAge(Patient patient, DateTime referenceDate)
        {
            //Gesetzliche Ausnahmegeschichten: Wenn Volljährigkeit im Quartal der Scheinanlage erreicht wurde, auch nach dem 18. Geburtstag ist Praxisgebühr erforderlich 

            bool check = true;

            // Returns false while the day before the 18th birthday is on or after the reference
            // date, so the result turns true from the 18th birthday on. Example: for a birthday on
            // the 10th of a month, the 18-year mark minus one day is the 9th. A reference date of
            // the 9th gives false, and the 10th gives true. With no usable birth date, the method
            // returns true.
            DateTime? birthDate = null;
            DateTime? ageReached = null;

            // The typed birthday is used when present; the BirthDate string is only the fallback.
            if (patient.BirthDayAsDateTime != null)
            {
                DateTime tempDate = patient.BirthDayAsDateTime.Value;
                tempDate = tempDate.AddYears(18);
                ageReached = tempDate.AddDays(-1);

                if ((ageReached != null) && (ageReached.Value.Date.CompareTo(referenceDate.Date) >= 0))
                {
                    check = false;
                }
            }
            else
            {
                if (!(string.IsNullOrEmpty(patient.BirthDate)))
                {
                    // The string is read with the month at index 2–3 and the year at index 4–7;
                    // the day part is never used. A known month counts from its first day, which
                    // moves the 18-year mark to the last day of the previous month. Month "00"
                    // with a known year counts from January 1. Year "0000" yields no birth date. A
                    // string shorter than 8 characters makes Substring throw, and non-digit parts
                    // make Convert.ToInt32 throw.
                    if (patient.BirthDate.Substring(2, 2) != "00" && patient.BirthDate.Substring(4, 4) != "0000")
                    {
                        birthDate = new DateTime(Convert.ToInt32(patient.BirthDate.Substring(4, 4)), Convert.ToInt32(patient.BirthDate.Substring(2, 2)), 1);
                    }
                    else
                    {
                        if (patient.BirthDate.Substring(4, 4) != "0000")
                        {
                            birthDate = new DateTime(Convert.ToInt32(patient.BirthDate.Substring(4, 4)), 1, 1);
                        }
                    }

                    if (birthDate != null)
                    {
                        DateTime tempDate = birthDate.Value;
                        tempDate = tempDate.AddYears(18);
                        ageReached = tempDate.AddDays(-1);
                    }

                    if ((ageReached != null) && (ageReached.Value.Date.CompareTo(referenceDate.Date) >= 0))
                    {
                        check = false;
                    }
                }
            }

            return check;
        }

        /// <summary>
        /// Returns true, if patient is exemt from the practice fee else false.
        /// </summary>
        /// <param name="patient">Patient</param>
        /// <param name="schein">Schein</param>
        /// <returns></returns>
        public bool CheckFeeExemption(Patient patient, Schein schein)
        {
            // There are two independent grounds. Each needs its until-date to lie in the same
            // calendar year as the Schein's creation date and on or after that date. Example: an
            // exemption valid until a day in the following year fails the year test and gives
            // false, even though it covers the creation date.
            if (patient.Exemption != null && patient.Exemption.HasFeeExemption)
            {
                if (patient.Exemption.FeeExemptionUntil.HasValue && (patient.Exemption.FeeExemptionUntil.Value.Year == schein.CreationDate.Year) &&
                    (patient.Exemption.FeeExemptionUntil.Value.CompareTo(schein.CreationDate.Date) >= 0))
                {
                    //Patient befreit von der Praxisgebühr
                    return true;
                }
            }

            // FreeOfChargeUntil is tested without the HasFeeExemption gate. A null Exemption
            // returns false.
            if (patient.Exemption != null && (patient.Exemption.FreeOfChargeUntil.HasValue && (patient.Exemption.FreeOfChargeUntil.Value.Year == schein.CreationDate.Year) &&
                (patient.Exemption.FreeOfChargeUntil.Value.CompareTo(schein.CreationDate.Date) >= 0)))
            {
                //Patient ist Kassenkostenfrei (akut oder chronisch Kranker)
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true, if patient record entry exist else false.
        /// </summary>
        /// <param name="pseudoZiffer">Pseudoziffer</param>
        /// <param name="patientId">PatientId</param>
        /// <param name="scheinId">ScheinId</param>
        /// <param name="owner">Owner</param>
        /// <returns></returns>
        public bool CheckPatientRecordEntry(string pseudoZiffer, long patientId, long scheinId, IWin32Window owner)
        {
            // Returns true as soon as any Leistung of the Schein has an FK5001 equal to
            // pseudoZiffer, using case-sensitive ordinal equality. patientId is not read. A
            // missing service or a null Leistung list gives false.
            var leistungMgmtSvc = ServiceManager.GetService<ILeistungsvergabeService>();
            if (leistungMgmtSvc != null)
            {
                var leistungen = leistungMgmtSvc.GetLeistungByScheinId(scheinId, owner);
                if (leistungen != null)
                {
                    foreach (var leistung in leistungen)
                    {
                        if (leistung.FK5001.Equals(pseudoZiffer))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true, if the cost bearer of the given KVK is billed externally else false.
        /// </summary>
        /// <param name="kvk">Kvk</param>
        /// <returns></returns>
        public bool CheckSonstigeKostentraeger(KVK kvk)
        {
            var sonstKTraeger = false;

            // A null or empty IK means the cost bearer is not an SKT. Otherwise the KT service's
            // Abrechnungsart for that IK decides. kvk itself must not be null, because its IK is
            // read directly.
            if (!string.IsNullOrEmpty(kvk.IK))
            {
                var ktSvc = ServiceManager.GetService<IKTService>();
                KTAbrechnungsart ktAbrechnungsart = ktSvc.GetAbrechnungsart(kvk.IK);
                if (ktAbrechnungsart == KTAbrechnungsart.SKT)
                    sonstKTraeger = true;
            }

            return sonstKTraeger;
        }

        /// <summary>
        /// Create a new practice fee
        /// </summary>
        /// <param name="patient"></param>
        /// <param name="schein"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        public PracticeFee CreateNewPracticeFee(Patient patient, Schein schein, IWin32Window owner)
        {
            // Builds an unpaid fee with PaidSum -1 and IsPrecautionImmunization false. With a
            // Schein, the fee takes the Schein's creation date and ScheinId; without one, it is
            // dated now and stays unlinked.
            var practiceFee = new PracticeFee();

            practiceFee.PatientId = patient.PatientID;
            if (schein != null)
                practiceFee.CreateDate = schein.CreationDate;
            else
                practiceFee.CreateDate = DateTime.Now;
            practiceFee.IsPaid = false;
            practiceFee.PaidSum = -1;
            practiceFee.IsPrecautionImmunization = false;
            if (schein != null)
                practiceFee.ScheinId = schein.ScheinId;

            using (var disp = Dorrezo.Common.Services.ServiceManager.GetService<IPracticeFeeService>())
            {
                // The backend returns the stored object, which replaces the local instance.
                practiceFee = disp.CreateNewPracticeFee(practiceFee);
            }

            // PracticeFeeUpdated fires before the id check. Subscribers therefore also receive the
            // object when the backend reported -1, even though this method then returns null.
            if (PracticeFeeUpdated != null)
            {
                PracticeFeeUpdated(this,
                    new PracticeFeeEventArgs(practiceFee));
            }
	        // A PracticeFeeId of -1 from the backend is treated as failure and turned into null.
	        // GetCreatePracticeFeeDialog relies on this to skip the edit dialog.
	        if (practiceFee.PracticeFeeId == -1)
		        return null;
	        return practiceFee;
        }

        /// <summary>
        /// Erstellt einen Verknüpfungseintrag zu einer übergebenen ID einer Praxisgebühr und übergebenen
        /// ID einer Leistung.
        /// </summary>
        /// <param name="practiceFeeID">PraxisgebührenID</param>
        /// <param name="leistungID">LeistungsID</param>
        public void CreatePracticeFeeLeistung(long practiceFeeID, long leistungID)
        {
            using (var service = Dorrezo.Common.Services.ServiceManager.GetService<IPracticeFeeService>())
            {
                // Each call opens and disposes its own backend proxy. No local state is changed
                // and no event is raised.
                service.CreatePracticeFeeLeistung(practiceFeeID, leistungID);
            }
        }

        /// <summary>
        /// Delete the given practice fee from the database
        /// </summary>
        /// <param name="practiceFee">Practice Fee</param>
        /// <param name="owner">Owner</param>
        public void DeletePracticeFee(PracticeFee practiceFee, IWin32Window owner)
        {
            using (var disp = Dorrezo.Common.Services.ServiceManager.GetService<IPracticeFeeService>())
            {
                // The proxy is disposed before the event is raised. If the backend call throws,
                // PracticeFeeDeleted never fires.
                disp.DeletePracticeFee(practiceFee.PracticeFeeId);
            }

            if (PracticeFeeDeleted != null)
            {
                PracticeFeeDeleted(this,
                    new PracticeFeeEventArgs(practiceFee));
            }
        }

        /// <summary>
        /// Löscht den Verknüpfungseintrag einer Praxisgebühr zu einer übergebenen
        /// ID einer Leistung.
        /// </summary>
        /// <param name="leistungID">LeistungsID</param>
        public void DeletePracticeFeeLeistungByLeistungId(long leistungID)
        {
            using (var service = Dorrezo.Common.Services.ServiceManager.GetService<IPracticeFeeService>())
            {
                // Removes only the link rows; the Leistung itself stays. That is why callers
                // delete the Leistung separately afterwards.
                service.DeletePracticeFeeLeistungByLeistungId(leistungID);
            }
        }

        /// <summary>
        /// Read Direct Debit
        /// </summary>
        /// <param name="patientId">Patient ID</param>
        /// <param name="owner">Owner</param>
        /// <returns>DirectDebit object</returns>
        public DirectDebit GetDirectDebit(long patientId, IWin32Window owner)
        {
            using (var disp = Dorrezo.Common.Services.ServiceManager.GetService<IPracticeFeeService>())
            {
                // owner is not read; the backend result is returned as is.
                return disp.GetDirectDebit(patientId);
            }
        }

        /// <summary>
        /// Pseudoziffer Dialog
        /// </summary>
        /// <param name="pseudoziffer">Pseudoziffer</param>
        /// <param name="kurztext">Short text</param>
        /// <param name="schein">Schein</param>
        /// <returns>true, if the dialog was confirmed or is suppressed</returns>
        public bool GetPseudozifferDialog(string pseudoziffer, string kurztext, Schein schein)
        {
            ModulPreferences pseudoZifferPreferences = new ModulPreferences();

            // The stored preference for the pseudo-number defaults to "0", which means the dialog
            // is shown. Any other stored value suppresses the dialog, and the method returns true.
            string dialog = pseudoZifferPreferences.GetProperty(pseudoziffer.ToString(), "0");

            if (dialog == "0")
            {
                var view = new PseudozifferDialog(pseudoziffer, kurztext, schein);
                DialogResult dr = view.ShowDialog(AppRuntime.MainWindow);
                // Only OK counts as confirmation; Cancel, or closing the dialog, returns false.
                return (dr == DialogResult.OK);
            }

            return true;
        }

        /// <summary>
        /// Patient hat Anspruch auf Folgeschein und kostenlose Vorsorgeleistungen
        /// </summary>
        /// <param name="patient">Patient</param>
        /// <param name="schein">Schein</param>
        /// <returns>der Patient hat Anspruch auf Folgeschein = true</returns>
        public bool GetPseudozifferDialogAufnahme(Patient patient, Schein schein)
        {
            // Unlike GetPseudozifferDialog, no preference can suppress this dialog. Only OK
            // returns true, and the callers add an 80032 Leistung only in that case.
            var view = new PseudozifferDialogAufnahme(patient, schein);
            DialogResult dr = view.ShowDialog(AppRuntime.MainWindow);
            return (dr == DialogResult.OK);
        }


        /// <summary>
        /// Get practice fee by Id
        /// </summary>
        /// <param name="scheinId">Id of the schein</param>
        /// <param name="owner">Owner</param>
        public Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement.PracticeFee GetPracticeFeeForSchein(long scheinId, IWin32Window owner)
        {
            PracticeFee practiceFee;

            using (var srvPF = Dorrezo.Common.Services.ServiceManager.GetService<IPracticeFeeService>())
            {
                // The backend result is returned unchanged; it is null when the Schein has no fee.
                practiceFee = srvPF.GetPracticeFeeForSchein(scheinId);
            }

            if (practiceFee != null)
                return practiceFee;
            else
                return null;
        }

        /// <summary>
        /// Scheinübersicht einholen
        /// </summary>
        /// <param name="patientId">PatientId</param>
        /// <param name="owner">Owner</param>
        /// <returns>Liste mit Scheinübersichten</returns>
        public List<ScheinUebersicht> GetScheinUebersichtGesamt(long patientId, IWin32Window owner)
        {
            using (var disp = Dorrezo.Common.Services.ServiceManager.GetService<IPracticeFeeService>())
            {
                // A null array from the backend becomes an empty list.
                return new List<ScheinUebersicht>(disp.GetScheinUebersichtGesamt(patientId) ?? new ScheinUebersicht[0]);
            }
        }

        /// <summary>
        /// Opens the practice fee edit dialog.
        /// </summary>
        /// <param name="practiceFee"></param>
        public void GetUpdatePracticeFeeDialog(PracticeFee practiceFee)
        {
            GetUpdatePracticeFeeDialog(practiceFee, false);
        }

        /// <summary>
        /// Opens the practice fee edit dialog.
        /// </summary>
        /// <param name="practiceFee"></param>
        public void GetUpdatePracticeFeeDialog(PracticeFee practiceFee, bool isNewSchein)
        {
            // A null fee throws ArgumentNullException before any dialog is built.
            if (practiceFee == null)
            {
                throw new ArgumentNullException("patient");
            }

            // The facade wraps this instance, so edits made in the dialog go through this service
            // and raise its events.
            IPracticeFeeServiceFacade serviceFacade = new PracticeFeeServiceFacade(this);

            using (var view = new PracticeFeeDialog(practiceFee, serviceFacade, isNewSchein))
            {
                DialogResult result;
                // The dialog reopens as long as it closes with Retry. It is disposed once any
                // other result ends the loop, and that result is not returned.
                do
                {
                    result = view.ShowDialog(AppRuntime.MainWindow);
                } while (result == DialogResult.Retry);
            }
        }

        /// <summary>
        /// Set Direct Debit
        /// </summary>
        /// <param name="directDebit">Direct Debit object</param>
        /// <param name="owner">Owner</param>
        public void SetDirectDebit(DirectDebit directDebit, IWin32Window owner)
        {
            using (var disp = Dorrezo.Common.Services.ServiceManager.GetService<IPracticeFeeService>())
            {
                // owner is not read; the object goes straight to the backend.
                disp.SetDirectDebit(directDebit);
            }
        }

        /// <summary>
        /// Opens the practice fee dialog.
        /// </summary>
        /// <param name="patient">Patient</param>
        /// <param name="owner">Owner</param>
        /// <returns></returns>
        public bool UpdatePracticeFee(Patient patient, IWin32Window owner)
        {
            //Hole Schein
            Dorrezo.Evlerio.Client.Services.IPracticeFeeService patientManagementServiceFacade = this;

            // The facade variable refers to this instance, so calls made through it run this
            // class's own implementations. Reconciliation runs in three steps: collect the
            // fee-relevant current Scheine and their fees; act on each Schein according to age,
            // exemption and cost-bearer state; then remove every loaded fee if the patient is not
            // of full age today. The method always returns true.
            if (patientManagementServiceFacade != null)
            {
                var patMgtSvc = ServiceManager.GetService<IPatientManagementService>();
                var scheinMgmtSvc = ServiceManager.GetService<IScheinManagementService>();
                // Only the patient's current Scheine are considered. The returned list is filtered
                // in place below.
                var scheinList = scheinMgmtSvc.GetCurrentScheinByPatientId(patient.PatientID, owner);

                var userService = ServiceManager.GetService<IUserManagementService>();
                var costCenterId = userService.GetSelectedCostCenter().ID;

                // The dictionary maps each ScheinId to its fee. scheinToForecast collects the ids
                // sent to the backend in a single call.
                var practiceFeeEntryList = new Dictionary<long, PracticeFee>();
                var scheinToForecast = new List<long>();

                //1. Fetch all practicefee for the current schein
                for (var i = scheinList.Count - 1; i >= 0; i--)
                {
                    // The loop runs backwards so that RemoveAt(i) does not shift entries that have
                    // not been visited yet. && binds tighter than ||, so the three IvSchein
                    // conditions form one alternative: an IvSchein is kept only when it has a
                    // PatientParticipation and IsIvSchein accepts it.
                    if (scheinList[i].ScheinType == ScheinType.Konsiliarschein ||
                        scheinList[i].ScheinType == ScheinType.Ueberweisung ||
                        scheinList[i] is IvSchein && ((IvSchein)scheinList[i]).PatientParticipation != null
                        && PracticeFeeHelper.IsIvSchein((IvSchein)scheinList[i]))
                    {
                        scheinToForecast.Add(scheinList[i].ScheinId);
                    }
                    else
                    {
                        scheinList.RemoveAt(i);
                    }
                }
                
                //PraxisGebühren für die Scheine
                using (var phrService = Dorrezo.Common.Services.ServiceManager.GetService<IPracticeFeeService>())
                {
                    // One backend call covers all kept ids. Fees without a ScheinId are left out.
                    // Two fees with the same ScheinId would make Dictionary.Add throw
                    // ArgumentException.
                    var practiceFeeEntries = phrService.GetPracticeFeeForScheine(scheinToForecast.ToArray());

                    foreach (var practiceFeeEntry in practiceFeeEntries)
                    {
                        if (practiceFeeEntry.ScheinId != null)
                        {
                            practiceFeeEntryList.Add(practiceFeeEntry.ScheinId.Value, practiceFeeEntry);
                        }
                    }
                }

                //2. check the exemtion-status
                var sonstigeKostentraeger = CheckSonstigeKostentraeger(patient.KVK);
                // Each kept Schein falls into at most one of the three branches below. A Schein
                // that matches none of them is left unchanged.
                foreach (var schein in scheinList)
                {
                    // For a qualifying IV Schein, Leistung cleanup in the branches below runs only
                    // when its FK4101 compares at most 42008 under QuarterComparer.
                    var isIv = schein is IvSchein && PracticeFeeHelper.IsIvSchein((IvSchein)schein);
                    // Same reference-date rule as in the ScheinAdded handler: Scheine from past
                    // quarters use their creation date, and current ones use today.
                    var referenceDate = new QuarterComparer().Compare(scheinMgmtSvc.GetCurrentQuarter(), scheinMgmtSvc.GetQuarter(schein.CreationDate)) > 0 ? schein.CreationDate : DateTime.Now;
                    // Branch 1, a fee is due but missing. It requires full age at the reference
                    // date, no fee for this Schein, no exemption, and either a blocked Schein
                    // whose own KVK is not SKT or a patient card that is not SKT. Example: with an
                    // SKT patient card and an unblocked Schein, the inner parenthesis is false and
                    // no fee is offered.
                    if (CheckFullOfAge(patient, referenceDate) &&
                        !practiceFeeEntryList.ContainsKey(schein.ScheinId) &&
                        (schein.Blocked && !CheckSonstigeKostentraeger(patMgtSvc.GetKvkByKvkID(schein.KvkId)) || !sonstigeKostentraeger) &&
                        !patientManagementServiceFacade.CheckFeeExemption(patient, schein))
                    {
                        if (!isIv || new QuarterComparer().Compare(schein.FK4101, 42008) <= 0)
                        {
                            // Passing true lets linked 80032 entries be offered for deletion
                            // together with every other fee-linked Leistung.
                            bool delete80032Entry = true;
                            DeletePhrEntriesForCurrentSchein(patient.PatientID, schein.ScheinId, ref delete80032Entry, owner);
                        }

                        // The create dialog opens only for Scheine valid before the fixed cutoff
                        // date. Later Scheine get only the cleanup above.
                        if (schein.ValidFrom < new DateTime(2013, 1, 1))
                            GetCreatePracticeFeeDialog(patient, schein, owner);

                    }
                    else if (practiceFeeEntryList.ContainsKey(schein.ScheinId) && patientManagementServiceFacade.CheckFeeExemption(patient, schein))
                    {
                        // Branch 2, a fee exists but the patient is now exempt. The fee is deleted
                        // through the facade, which raises PracticeFeeDeleted.
                        var practiceFee = practiceFeeEntryList[schein.ScheinId];
                        if (practiceFee != null)
                            patientManagementServiceFacade.DeletePracticeFee(practiceFee, owner);

                        if (!isIv || new QuarterComparer().Compare(schein.FK4101, 42008) <= 0)
                        {
                            // Passing false keeps a linked 80032 entry; if one exists, the flag
                            // comes back true and no new 80032 is created. Example: no linked
                            // 80032 is found, so the flag stays false. For a non-IV Schein the
                            // admission dialog is then shown, and OK adds an 80032 Leistung at the
                            // Schein's creation date.
                            var delete80032Entry = false;
                            DeletePhrEntriesForCurrentSchein(patient.PatientID, schein.ScheinId, ref delete80032Entry, owner);

                            if (!isIv)
                            {
                                if (!delete80032Entry &&
                                    patientManagementServiceFacade.GetPseudozifferDialogAufnahme(patient, schein))
                                {
                                    CreateNewPhrLeistung(owner, SR.PseudoZiffer80032, schein, schein.CreationDate);
                                }

                            }

                        }
                    }
                    else if (practiceFeeEntryList.ContainsKey(schein.ScheinId) && sonstigeKostentraeger)
                    {
                        // Branch 3, a fee exists and the patient's card is SKT. Branch 2 takes
                        // priority when the patient is also exempt. Cost-bearer groups in the
                        // special-rule list delete the fee without asking. Other groups are asked:
                        // No deletes the fee, and Yes opens the edit dialog for the existing fee.
                        var ktService = ServiceManager.GetService<IKTService>();
                        var ktStammsatz = ktService.KTGetStammsatzByVknr(patient.KVK.VKNR);

                        var kostentraegergruppe = ktStammsatz.KostentraegergruppeCode;
                        var askForPracticeFee = true;
                        var sonderregelungenSKT = new List<string> { "75" }; //Gruppencode 75 Schwerpflegekasse

                        if (sonderregelungenSKT.Contains(kostentraegergruppe))
                        {
                            askForPracticeFee = false;
                        }

                        if (!askForPracticeFee || MessageDialog.YesNo(AppRuntime.MainWindow, SR.PraxisGebuehrAbfrageSKT) == DialogResult.No)
                        {
                            // Linked Leistungen are deleted only when the fee carries a
                            // pseudo-number and the Schein is either not a qualifying IV Schein or
                            // one whose FK4101 compares at most 42008.
                            if (schein != null && !string.IsNullOrEmpty(practiceFeeEntryList[schein.ScheinId].Pseudoziffer) &&
                                (!(schein is IvSchein && PracticeFeeHelper.IsIvSchein((IvSchein)schein)) ||
                                  new QuarterComparer().Compare(schein.FK4101, 42008) <= 0))
                            {
                                DeletePracticeFeeLeistungen(schein.ScheinId);
                            }

                            // In this path the fee is always deleted, whether or not its
                            // Leistungen were removed.
                            DeletePracticeFee(practiceFeeEntryList[schein.ScheinId], owner);
                        }
                        else
                        {
                            GetUpdatePracticeFeeDialog(practiceFeeEntryList[schein.ScheinId], false);
                        }
                    }
                }

                //3. delete all practice fees if patient is not full of age
                if (!CheckFullOfAge(patient, DateTime.Now))
                {
                    // Step 3 judges age by today, not by each Schein's reference date, and
                    // iterates the dictionary exactly as it was loaded in step 1.
                    var keys = practiceFeeEntryList.Keys;
                    if (keys != null && keys.Count > 0)
                    {
                        foreach (int i in keys)
                        {
                            PracticeFee practiceFeeEntry = practiceFeeEntryList[i];

                            // Linked Leistungen are considered only for fees with a pseudo-number.
                            // The matching Schein is searched in the filtered Schein list.
                            if (!string.IsNullOrEmpty(practiceFeeEntry.Pseudoziffer))
                            {
                                Schein scheinUnderage = null;
                                foreach (Schein schein in scheinList)
                                {
                                    if (schein.ScheinId == practiceFeeEntry.ScheinId.Value)
                                    {
                                        scheinUnderage = schein;
                                        break;
                                    }
                                }

                                if (!((scheinUnderage == null || (scheinUnderage is IvSchein)) && PracticeFeeHelper.IsIvSchein((IvSchein)scheinUnderage)) ||
                                    new QuarterComparer().Compare(scheinUnderage.FK4101, 42008) <= 0)
                                {
                                    DeletePracticeFeeLeistungen(scheinUnderage.ScheinId);
                                }
                            }
                            // The fee itself is deleted whether or not it had a pseudo-number.
                            DeletePracticeFee(practiceFeeEntry, owner);
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Updates the given practice fee.
        /// </summary>
        /// <param name="practiceFee"></param>
        public void UpdatePracticeFee(PracticeFee practiceFee, IWin32Window owner)
        {
            using (var disp = Dorrezo.Common.Services.ServiceManager.GetService<IPracticeFeeService>())
            {
                // The same local object is then passed to PracticeFeeUpdated, not a reloaded copy.
                disp.UpdatePracticeFee(practiceFee);
            }

            if (PracticeFeeUpdated != null)
            {
                PracticeFeeUpdated(this,
                    new PracticeFeeEventArgs(practiceFee));
            }
        }

        /// <summary>
        /// Get Practicefee State
        /// </summary>
        /// <param name="fromDate">From Date</param>
        /// <param name="untilDate">Until Date</param>
        /// <param name="accountingType">Accounting Type</param>
        /// <param name="practiceFeeState">Praxisgebuehrenstatus (e.g. PraxisGebuehr_bezahlt_geliefert)</param>
        /// <param name="kvArea">KV area e.g. "39"</param>
        /// <param name="costCenterId">Cost Center</param>
        /// <returns>List of data</returns>
        public PracticeFeeStateOverView[] GetPracticeFeeStateOverview(DateTime fromDate, DateTime untilDate, string accountingType,
                                                                      string practiceFeeState, string kvArea,
                                                                      long costCenterId)
        {
            // accountingType and practiceFeeState may be empty but not null. kvArea must be
            // non-empty, so an empty kvArea also throws ArgumentNullException.
            if (accountingType == null)
            {
                throw new ArgumentNullException("accountingType");
            }
            if (practiceFeeState == null)
            {
                throw new ArgumentNullException("practiceFeeState");
            }
            if (string.IsNullOrEmpty(kvArea))
            {
                throw new ArgumentNullException("kvArea");
            }

            using (var disp = Dorrezo.Common.Services.ServiceManager.GetService<IPracticeFeeService>())
            {
                return disp.GetPracticeFeeState(fromDate, untilDate, accountingType, practiceFeeState, kvArea,
                                                costCenterId);
            }
        }

        /// <summary>
        /// Get Practicefee State
        /// </summary>
        /// <param name="fromDate">From Date</param>
        /// <param name="untilDate">Until Date</param>
        /// <param name="accountingType">Accounting Type</param>
        /// <param name="costCenterId">Cost Center</param>
        /// <returns>Sum for cash</returns>
        public int GetPracticeFeePaidCash(DateTime fromDate, DateTime untilDate, string accountingType, long costCenterId)
        {
            using (var disp = Dorrezo.Common.Services.ServiceManager.GetService<IPracticeFeeService>())
            {
                // accountingType is already a string, so ToString returns the same value. A null
                // accountingType throws NullReferenceException at this call.
                return disp.GetPracticeFeePaidCash(fromDate, untilDate, accountingType.ToString(), costCenterId);
            }
        }

        /// <summary>
        /// Gets the PracticeFee status text.
        /// </summary>
        /// <param name="practiceFee">Instance of PracticeFee</param>
        /// <param name="patient">Instance of Patient</param>
        /// <param name="costCenterId">Cost Center ID</param>
        /// <param name="kvk">Instance of KVK</param>
        /// <param name="schein">Instance of Schein</param>
        /// <param name="color">Returns the color of the PracticeFee state</param>
        /// <param name="toolTip">Returns the toolTip of the PracticeFee state</param>
        /// <param name="enablePracticeFee">Returns, if the PracticeFee button will be activ.</param>
        public string GetPracticeFeeStatus(PracticeFee practiceFee, 
                                           Patient patient,
                                           long costCenterId, 
                                           KVK kvk,
                                           Schein schein,
                                           out System.Drawing.Color color, 
                                           out string toolTip,
                                           out bool enablePracticeFee)
        {
            // Decides in priority order: first a cost-center exemption on the patient, then an
            // existing fee, then the Schein's properties. The out values start as an empty state,
            // black, an empty tooltip and a disabled button. The caller gets exactly these when
            // there is no exemption and both fee and Schein are null. A null patient or a missing
            // service throws before anything else happens.
            if (patient == null)
            {
                throw new ArgumentNullException("patient");
            }

            var scheinService = ServiceManager.GetService<IScheinManagementService>();
            if (scheinService == null)
            {
                throw new ApplicationException("scheinService missing");
            }

            var patientService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>();
            if (patientService == null)
            {
                throw new ApplicationException("patientService missing");
            }

            var state           = string.Empty;
            color               = System.Drawing.Color.Black;
            toolTip             = string.Empty;
            enablePracticeFee   = false;

            // Writes the exemption for the given cost center onto the patient object, which
            // changes the caller's instance.
            patient.Exemption = patient.GetExemptionForCostCenter(costCenterId);

            var iType = patient.GetInsuranceType();
            // An exemption with neither until-date is ignored here, and the fee and Schein checks
            // run instead.
            if (patient.Exemption != null && (patient.Exemption.FreeOfChargeUntil != null || patient.Exemption.FeeExemptionUntil != null))
            {
                // An adult patient gets "not needed". The tooltip names free-of-charge when
                // FreeOfChargeUntil is set and fee exemption otherwise. This branch reaches the
                // final return with the values set here.
                if (CheckFullOfAge(patient, DateTime.Now))
                {
                    //Fall 1. Evtl. Status nicht mehr erforderlich für den Patienten aufgrund von BefreiungVon oder Kassenkostenfrei
                    color = System.Drawing.Color.FromArgb(0, 128, 0);
                    state = SR.PracticeFeeState_NotNeeded;
                    enablePracticeFee = false;
                    if (patient.Exemption.FreeOfChargeUntil != null)
                    {
                        toolTip = SR.PracticeFeeTooltip_FreeOfCharge;
                    }
                    else
                    {
                        toolTip = SR.PracticeFeeTooltip_FeeExemption;
                    }

                }
                else
                {
                    //Fall 2. Evtl. Status nicht mehr erforderlich für den Patienten aufgrund des Patientenalters unter 18 Jahre.
                    color = System.Drawing.Color.FromArgb(0, 128, 0);
                    // An exempt patient under 18 returns early with the age tooltip, without
                    // looking at the fee or the Schein.
                    state = SR.PracticeFeeState_NotNeeded;
                    toolTip = SR.PracticeFeeTooltip_PatientUnder18;
                    enablePracticeFee = false;
                    return state;
                }
            }
            else if (practiceFee != null)
            {
                // For an existing fee, payment wins over the precaution flag, and the precaution
                // flag wins over the pseudo-number. A fee with none of these is shown as open.
                if (practiceFee.IsPaid)
                {
                    color = System.Drawing.Color.FromArgb(0, 128, 0);
                    state = SR.PracticeFeeState_Paid;
                    enablePracticeFee = true;
                    // A PaidType not listed here leaves the tooltip empty, while state, colour and
                    // button stay set as paid.
                    switch (practiceFee.PaidType)
                    {
                        case PaymentType.BarQAB:
                            toolTip = SR.PracticeFeeTooltip_30030;
                            break;
                        case PaymentType.LSV:
                            toolTip = SR.PracticeFeeTooltip_PaidLastschrift;
                            break;
                        case PaymentType.AndereArt:
                            toolTip = SR.PracticeFeeTooltip_PaidSonstiges;
                            break;
                    }
                }
                else if (practiceFee.IsPrecautionImmunization)
                {
                    color = System.Drawing.Color.FromArgb(0, 128, 0);
                    state = SR.PracticeFeeState_NotNeeded;
                    toolTip = SR.PracticeFeeTooltip_PrecautionImmunization;
                    enablePracticeFee = true;
                }
                else if (!string.IsNullOrEmpty(practiceFee.Pseudoziffer))
                {
                    // An unlisted pseudo-number overwrites none of the defaults. The result is an
                    // empty state, black, an empty tooltip and a disabled button.
                    switch (practiceFee.Pseudoziffer)
                    {
                        case "80030":
                        case "80030PT":
                            color = System.Drawing.Color.FromArgb(0, 128, 0);
                            state = SR.PracticeFeeState_Paid;
                            toolTip = SR.PracticeFeeTooltip_30030;
                            enablePracticeFee = true;
                            break;
                        case "80030N":
                            // 80030N differs from the other not-needed codes only in its colour.
                            color = System.Drawing.Color.FromArgb(201, 149, 11);
                            state = SR.PracticeFeeState_NotNeeded;
                            toolTip = SR.PracticeFeeTooltip_80030N;
                            enablePracticeFee = true;
                            break;
                        case "80031":
                            color = System.Drawing.Color.FromArgb(0, 128, 0);
                            state = SR.PracticeFeeState_NotNeeded;
                            toolTip = SR.PracticeFeeTooltip_80031;
                            enablePracticeFee = true;
                            break;
                        case "80032":
                            color = System.Drawing.Color.FromArgb(0, 128, 0);
                            state = SR.PracticeFeeState_NotNeeded;
                            toolTip = SR.PracticeFeeTooltip_80032;
                            enablePracticeFee = true;
                            break;
                        case "80033":
                        case "80033N":
                            color = System.Drawing.Color.FromArgb(0, 128, 0);
                            state = SR.PracticeFeeState_NotNeeded;
                            toolTip = SR.PracticeFeeTooltip_80033;
                            enablePracticeFee = true;
                            break;
                        case "80034":
                            color = System.Drawing.Color.FromArgb(0, 128, 0);
                            state = SR.PracticeFeeState_NotNeeded;
                            toolTip = SR.PracticeFeeTooltip_80034;
                            enablePracticeFee = true;
                            break;
                        case "80040":
                            color = System.Drawing.Color.FromArgb(0, 128, 0);
                            state = SR.PracticeFeeState_NotNeeded;
                            toolTip = SR.PracticeFeeTooltip_80040;
                            enablePracticeFee = true;
                            break;
                        case "80044":
                            // 80044, 80045 and 80047 count as open, in red, with the button
                            // enabled.
                            color = System.Drawing.Color.FromArgb(255, 0, 0);
                            state = SR.PracticeFeeState_Open;
                            toolTip = SR.PracticeFeeTooltip_80044;
                            enablePracticeFee = true;
                            break;
                        case "80045":
                            color = System.Drawing.Color.FromArgb(255, 0, 0);
                            state = SR.PracticeFeeState_Open;
                            toolTip = SR.PracticeFeeTooltip_80045;
                            enablePracticeFee = true;
                            break;
                        case "80047":
                            color = System.Drawing.Color.FromArgb(255, 0, 0);
                            state = SR.PracticeFeeState_Open;
                            toolTip = SR.PracticeFeeTooltip_80047;
                            enablePracticeFee = true;
                            break;
                        case "80091":
                        case "80091N":
                            color = System.Drawing.Color.FromArgb(0, 128, 0);
                            state = SR.PracticeFeeState_NotNeeded;
                            toolTip = SR.PracticeFeeTooltip_80091;
                            enablePracticeFee = true;
                            break;
                        case "80092":
                            color = System.Drawing.Color.FromArgb(0, 128, 0);
                            state = SR.PracticeFeeState_NotNeeded;
                            toolTip = SR.PracticeFeeTooltip_80092;
                            enablePracticeFee = true;
                            break;
                    }
                }
                else
                {
                    // A fee that is unpaid, not a precaution case and has no pseudo-number is
                    // open, and the button is enabled.
                    color = System.Drawing.Color.FromArgb(255, 0, 0);
                    state = SR.PracticeFeeState_Open;
                    toolTip = SR.PracticeFeeTooltip_Open;
                    enablePracticeFee = true;
                }
            }
            else if (schein != null)
            {
                //Quartalsablauf wird beachtet
                var referenceDate = new QuarterComparer().Compare(scheinService.GetCurrentQuarter(), scheinService.GetQuarter(schein.CreationDate)) > 0 ? schein.CreationDate : DateTime.Now;
                // The reference date follows the same quarter rule used elsewhere. tempExemption
                // is assigned inside the second else-if condition.
                Exemption tempExemption = null;
           
                // Not of full age at the reference date, so no fee is needed and the button stays
                // disabled.
                if (!CheckFullOfAge(patient, referenceDate))
                {
                    color = System.Drawing.Color.FromArgb(0, 128, 0);
                    state = SR.PracticeFeeState_NotNeeded;
                    toolTip = SR.PracticeFeeTooltip_PatientUnder18;
                    enablePracticeFee = false;
                }
                //inkl. futureSc heinAge (damit Farbe nach Geburtstag vor dem nächsten Quartal auch sofort angezeigt wird)
                else if(referenceDate.Date != DateTime.Now.Date && (tempExemption = FindExemptionForCostCenter(patientService, patient, referenceDate, costCenterId)) != null)
                {
                    //Exemption könnte aus zukünftigem Schein stammen
                    color = System.Drawing.Color.FromArgb(0, 128, 0);
                    // This branch needs a reference date other than today. In practice only
                    // Scheine from past quarters consult FindExemptionForCostCenter, for the
                    // exemptions valid at their creation date.
                    state = SR.PracticeFeeState_NotNeeded;
                    enablePracticeFee = false;
                    if (tempExemption.FreeOfChargeUntil != null)
                    {
                        toolTip = SR.PracticeFeeTooltip_FreeOfCharge;
                    }
                    else
                    {
                        toolTip = SR.PracticeFeeTooltip_FeeExemption;
                    }
                }
                else if (CheckSonstigeKostentraeger(kvk))
                {
                    // SKT cost bearers need no fee; no tooltip is set.
                    color = System.Drawing.Color.FromArgb(0, 128, 0);
                    state = SR.PracticeFeeState_NotNeeded;
                    enablePracticeFee = false;
                }
                else if (schein.ScheinType == ScheinType.Arztschein || schein.ScheinType == ScheinType.Krankenschein)
                {
                    // Arzt- and Krankenscheine never need a fee here.
                    color = System.Drawing.Color.FromArgb(0, 128, 0);
                    state = SR.PracticeFeeState_NotNeeded;
                    toolTip = SR.PracticeFeeTooltip_NotNeededGkv;
                    enablePracticeFee = false;
                }
                else if (schein.ScheinType == ScheinType.IvSchein && !PracticeFeeHelper.IsIvSchein((IvSchein)schein))
                {
                    // An IvSchein that IsIvSchein rejects needs no fee.
                    color = System.Drawing.Color.FromArgb(0, 128, 0);
                    state = SR.PracticeFeeState_NotNeeded;
                    toolTip = SR.PracticeFeeTooltip_NotNeededWeldelor;
                    enablePracticeFee = false;
                }
                else if (schein.ScheinType == ScheinType.Kostenerstattung)
                {
                    // Kostenerstattung Scheine need no fee.
                    color = System.Drawing.Color.FromArgb(0, 128, 0);
                    state = SR.PracticeFeeState_NotNeeded;
                    toolTip = SR.PracticeFeeTooltip_NotNeededKE;
                    enablePracticeFee = false;
                }
                else
                {
                    // Five more types need no fee and set no tooltip. Every remaining type,
                    // including Konsiliar- and Überweisungsscheine and qualifying IV Scheine, is
                    // open with the button enabled.
                    if (schein.ScheinType == ScheinType.Notfallschein ||
                        schein.ScheinType == ScheinType.BGRechnung ||
                        schein.ScheinType == ScheinType.Bundeswehrschein ||
                        schein.ScheinType == ScheinType.BGSchein ||
                        schein.ScheinType == ScheinType.SonstigerKostentraeger)
                    {
                        color = System.Drawing.Color.FromArgb(0, 128, 0);
                        state = SR.PracticeFeeState_NotNeeded;
                        enablePracticeFee = false;
                    }
                    else
                    {
                        color = System.Drawing.Color.FromArgb(255, 0, 0);
                        state = SR.PracticeFeeState_Open;
                        toolTip = SR.PracticeFeeTooltip_Open;
                        enablePracticeFee = true;
                    }
                }
            }

            return state;
        }

        /// <summary>
        /// Returns true, if the given leistung id is connected to a practice fee else false.
        /// </summary>
        /// <param name="leistungId">Leistung Id</param>
        /// <returns>if the given leistung id is connected to a practice fee True else false</returns>
        public bool PracticeFeeHasLeistung(long leistungId)
        {
            bool retVal = false;
            using (var srvPf = Dorrezo.Common.Services.ServiceManager.GetService<IPracticeFeeService>())
            {
                // This is a plain backend query; the proxy is disposed before the value is
                // returned.
                retVal = srvPf.PracticeFeeHasLeistung(leistungId);
            }

            return retVal;
        }

        #endregion

        #region IService Members

        /// <summary>
        /// Description of IPraxisGebuehrenManagementService
        /// </summary>
        /// <value>Description of the service.</value>
        public string Description
        {
            // Fixed description text for the service registry.
            get { return "Provides access to the practice fee management"; }
        }

        /// <summary>
        /// Initializes the IPraxisGebuehrenManagementService
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// Name of IPraxisGebuehrenManagementService
        /// </summary>
        /// <value>Name of the service.</value>
        public string Name
        {
            // This class does not override ToString, so Name is the type's full name as returned
            // by object.ToString.
            get { return ToString(); }
        }

        /// <summary>
        /// ID of IPraxisGebuehrenManagementService
        /// </summary>
        /// <value>ID of the Service.</value>
        public Guid ServiceID
        {
            // A new Guid is built on each call from the same constant text, so the id is the same
            // across instances and calls.
            get { return new Guid("37EE394C-0DED-4471-9168-002B3CAECBED"); }
        }

        /// <summary>
        /// Shutdown IPraxisGebuehrenManagementService
        /// </summary>
        public void Shutdown()
        {
        }

        #endregion
    }
}

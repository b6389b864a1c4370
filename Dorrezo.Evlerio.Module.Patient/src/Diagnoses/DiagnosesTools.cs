/*
 * Creates, edits and checks diagnoses and OPS entries for a patient, and stores each one together
 * with a matching PatientRecordEntry (PHR entry) through a single call to IDiagnosesService or
 * IOpsService. The usual path is to build the domain object, copy its record string and detail
 * into a PatientRecordEntry, save both at once, and then ask ILeistungsvergabeService to create a
 * new Behandlungskontakt on the affected Schein. The other helpers run rule checks before or after
 * saving: diagnosis rules, coding rules, quarter checks and contract-specific coding assistance.
 * These show MessageDialog prompts and tell the caller, through a bool or an out list, whether and
 * how to go on. No state is kept between calls, and each method resolves the services it needs
 * when it runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;
using Dorrezo.Evlerio.Client;
using Dorrezo.Common;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Beo.Ops;
using Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.EmergencyManagement;
using Dorrezo.Evlerio.Security.S3C;
using Diagnosis = Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses
{
    /// <summary>
    /// Has no fields, so callers can invoke its methods in any order. Order matters only inside a
    /// method: for example, a PHR entry must be saved before the Schein diagnosis id can be read
    /// back from it.
    /// </summary>
    public static class DiagnosesTools
    {
        /// <summary>
        /// Speichert die diagnose in der phr und hängt sie an den schein.
        /// </summary>
        /// <param name="scheinDiaOps">Zu bearbeitende Diagnose</param>
        /// <param name="patientId">PatientenId</param>
        /// <param name="schein">Basis-Schein</param>
        /// <param name="owner">Besitzer</param>
        public static ScheinDiagnosis AssignDiagnosisToPatient(ScheinDiagnosis scheinDiaOps, long patientId, Schein schein,
                                            Control owner, out PatientRecordEntry phrEntry)
        {
            // Assigned first so the out parameter has a value on every path. If the save below
            // throws and the overwrite branch in the catch does not run, the caller gets this
            // unsaved entry.
            phrEntry = new PatientRecordEntry();
            // prService supplies the entry type before the save and is used again for the record
            // update afterwards; the two client services come from the client ServiceManager,
            // while the disposable ones below come from the common ServiceManager.
            IPatientRecordService prService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientRecordService>();
            IUserManagementService umService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>();
            // Checked before anything is saved, because the cost center and care provider for the
            // entry are read from this service.
            if (umService == null)
            {
                throw new System.Exception("umService not found");
            }


            // The IPhrService instance is never used by name; it is only opened so that it is
            // disposed together with the diagnoses service when the block ends.
            using (IDiagnosesService diaService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
            using (Dorrezo.Common.Services.ServiceManager.GetService<IPhrService>())
            {
                try
                {
                    #region 1. PatientenEintrag

                    // DetailText and EntryDetail come from the same ScheinDiagnosis object, so the
                    // text stored in the record matches the detail that is saved with it.
                    phrEntry.DetailText = scheinDiaOps.ToPatientRecordString();
                    phrEntry.EntryDetail = scheinDiaOps;
                    phrEntry.EntryType = prService.GetEntryTypeBySystemEntryType(scheinDiaOps.SystemEntryType, owner);
                    phrEntry.PatientId = patientId;
                    // Both timestamps take the diagnosis date instead of the current time, so
                    // scheinDiaOps.Date must have a value; reading .Value on an empty nullable
                    // throws InvalidOperationException.
                    phrEntry.TimeInserted = scheinDiaOps.Date.Value;
                    phrEntry.TimeUpdated = scheinDiaOps.Date.Value;
                    phrEntry.UserId = scheinDiaOps.UserId;
                    phrEntry.ThirdPartyId = string.Empty;
                    // The cost center is the one currently selected in user management, not the
                    // Schein's SurgeryId as in SelectDiagnosisAsPermanent.
                    phrEntry.CostCenterId = umService.GetSelectedCostCenter().ID;
                    // CareProviderId and AccountingMode are set only when a care provider is
                    // selected; otherwise both keep the defaults of a new PatientRecordEntry.
                    if (umService.SelectedCareProvider != null)
                    {
                        phrEntry.CareProviderId = umService.SelectedCareProvider.ID;
                        phrEntry.AccountingMode = AccountingMode.EmployeeMedicationAccounting;
                    }

                    // A single service call persists both the ScheinDiagnosis and the PHR entry.
                    // The returned entry replaces the local one, and its EntryDetail carries the
                    // id the service assigned.
                    phrEntry = diaService.SaveScheinDiagnosisAndPhrEntry(phrEntry);
                    // Copies the generated id back onto the object the method returns. For
                    // example, if the service stores the detail with IdDetail 4711, the caller
                    // sees ScheinDiagnosisId 4711 on the returned diagnosis.
                    scheinDiaOps.ScheinDiagnosisId = phrEntry.EntryDetail.IdDetail;
                    #endregion

                    #region 2. Scheinbezogene Aktualisierung
                    // The service is optional: if it cannot be resolved, no Behandlungskontakt is
                    // created and no error is raised.
                    ILeistungsvergabeService leistungService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<ILeistungsvergabeService>();
                    if (leistungService != null)
                    {
                        // This runs only after the save has succeeded, so a failed save never
                        // creates a contact on the Schein.
                        leistungService.CreateNewBehandlungsKontaktOnSchein(schein);
                    }
                    #endregion
                    // The electronic health record is updated with the saved entry, which already
                    // holds its generated ids.
                    if (prService != null)
                        prService.UpdateElectronicHealthRecord(phrEntry);                    
                }
                catch (System.Exception ex)
                {
                    // Prüfung ob die Diagnose am Schein doppelt ist
                    ScheinDiagnosis[] data = null;
                    // Every exception from the save path ends up here and is treated as a possible
                    // duplicate: existing diagnoses on the same Schein with the same FK6001 are
                    // looked up. If none of them has the same calendar day, no message is shown
                    // and the unsaved diagnosis is still returned.
                    diaService.ScheinDiagnosisAlreadyExist(schein.ScheinId, scheinDiaOps.CustomDiagnosis.Diagnosis.FK6001, out data);
                    // Collects only the matches on the same day as the new diagnosis.
                    List<ScheinDiagnosis> listdata = new List<ScheinDiagnosis>();
                    // If no match is reported, data can stay null and the loop is skipped.
                    if (data != null)
                    foreach (ScheinDiagnosis scheinDia in data)
                    {
                        // Only the date parts are compared. An existing entry at 14:00 and a new
                        // one at 09:00 on the same day count as a match, while entries on
                        // consecutive days do not.
                        if (scheinDia.Date.Value.Date.Equals(scheinDiaOps.Date.Value.Date))
                            listdata.Add(scheinDia);
                    }

                    // When several same-day matches exist, only the first one is used for the text
                    // comparison and the optional overwrite.
                    if (listdata.Count > 0)
                    {
                        ScheinDiagnosis dia = listdata[0];

                        // The texts are compared with the static Equals, so a null stored text is
                        // handled.
                        if (string.Equals(dia.CustomDiagnosis.CustomText, scheinDiaOps.CustomDiagnosis.CustomText) ||
                            (string.IsNullOrEmpty(dia.CustomDiagnosis.CustomText) && string.IsNullOrEmpty(scheinDiaOps.CustomDiagnosis.CustomText)))
                        {
                            // The texts are the same, or both are empty, so there is nothing to
                            // overwrite: the user only sees the original error message.
                            MessageDialog.Show(owner, ex.Message);
                        }
                        else
                        {
                            // The texts differ, so the user is asked whether to overwrite the
                            // existing diagnosis's custom text. Button2 makes No the default, so
                            // pressing Enter changes nothing.
                            if (MessageDialog.YesNo(owner, ex.Message + "\n" + SR.DiagnosesView_OverwriteCustomTextDiagnosis,
                                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                // The existing diagnosis takes over the new text. Its own PHR
                                // entry is then loaded so that it can be edited in place instead
                                // of a new entry being created.
                                dia.CustomDiagnosis.CustomText = scheinDiaOps.CustomDiagnosis.CustomText;
                                // This replaces the out parameter, so after an accepted overwrite
                                // the caller receives the existing diagnosis's entry and not a new
                                // one.
                                phrEntry = prService.GetPatientRecordEntryByIdEntryDetail(dia.ScheinDiagnosisId, dia.SystemEntryType, owner);
                                phrEntry.DetailText = dia.ToPatientRecordString();
                                phrEntry.EntryDetail = dia;

                                // The edit persists the changed custom text and the rebuilt record
                                // text in one call.
                                phrEntry = diaService.EditScheinDiagnosisAndPhrEntry(phrEntry);
                                if (prService != null)
                                    prService.UpdateElectronicHealthRecord(phrEntry);
                            }
                        }
                    }

                }
            }
            // scheinDiaOps is returned on every path. Its ScheinDiagnosisId is only set when the
            // save succeeded; after an overwrite the changed object is dia, not scheinDiaOps.
            return scheinDiaOps;
        }

        /// <summary>
        /// Erstellt aus einer CustomDiagnosis eine ScheinDiagnosis
        /// </summary>
        public static ScheinDiagnosis CreateScheinDiagnosis(CustomDiagnosis custom, IWin32Window owner, bool isEmergency, long scheinId, DateTime date, DiagnosticSureness fk6003, SideLocalization fk6004)
        {
            // Builds an unsaved ScheinDiagnosis with id 0 that is attached to the newest patient
            // visit on the given Schein and date.
            ScheinDiagnosis scheinDia = null;

            using (IDiagnosesService diaService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
            using (IPhrService phrService = Dorrezo.Common.Services.ServiceManager.GetService<IPhrService>())
            {
                // The visits for the Schein on that date are copied into a list; the last element
                // is taken as the newest. If the service returns no visits, indexing at Count - 1
                // throws ArgumentOutOfRangeException.
                List<PatientVisit> visits = new List<PatientVisit>(phrService.GetPatientVisitByDate(scheinId, date));
                PatientVisit visit = visits[visits.Count - 1]; //neuste PatientenVisit-Entität
                // The diagnosis date comes from custom.CreateDate, not from the date parameter,
                // which is only used to look up the visit. Sureness and localization come from the
                // parameters, while FK6006 and FK6008 are taken from the custom diagnosis.
                scheinDia = new ScheinDiagnosis(0, custom.CreateDate, visit.IdPatientVisit, custom.UserId, fk6003, fk6004, custom.FK6006, custom.FK6008, false, custom.ConvertToCustomBase());
                
            }
            return scheinDia;
        }

        /// <summary>
        /// Builds the diagnosis with the base overload and then sets only the IsAbrechnungsrelevant
        /// flag on the result.
        /// </summary>
        public static ScheinDiagnosis CreateScheinDiagnosis(CustomDiagnosis custom, IWin32Window owner, bool isEmergency, long scheinId, DateTime date, DiagnosticSureness fk6003, SideLocalization fk6004, bool DiagIsAbrechnungsrelevant)
        {
            ScheinDiagnosis scheinDia = CreateScheinDiagnosis(custom, owner, isEmergency, scheinId, date, fk6003, fk6004);
            scheinDia.IsAbrechnungsrelevant = DiagIsAbrechnungsrelevant;
            return scheinDia;
        }


        /// <summary>
        /// Builds a new CustomDiagnosis that keeps the id, patient, Schein, user and catalog
        /// diagnosis of the old one and replaces the text, sureness, localization, lists and date.
        /// Whatever the save returns is discarded, and the passed object is not changed.
        /// </summary>
        public static void EditCustomDiagnosis(CustomDiagnosis custom, string customText, DiagnosticSureness fk6003, SideLocalization fk6004, List<string> fk6006, List<string> fk6008, DateTime date, Control owner)
        {
            CustomDiagnosis cdNew = new CustomDiagnosis(custom.CustomId, customText, fk6003, fk6004, fk6006, fk6008, custom.PatientId, custom.ScheinId, custom.UserId, date, custom.Diagnosis);
            using (IDiagnosesService diaService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
            {
                diaService.SaveCustomDiagnosis(cdNew.ConvertToCustomBase());
            }
        }

        /// <summary>
        /// The new values go onto the permanent diagnosis itself. The nested CustomDiagnosis gets
        /// only the new text and keeps its old FK6003, FK6004, FK6006, FK6008 and create date.
        /// </summary>
        public static void EditPermanentDiagnosis(PermanentDiagnosis permanentDia, string customText, DiagnosticSureness fk6003, SideLocalization fk6004, List<string> fk6006, List<string> fk6008, DateTime date, long userId, Control owner)
        {
            PermanentDiagnosis pD =
                new PermanentDiagnosis(permanentDia.PermanentDiagnosisId, permanentDia.FK3673, fk6003, fk6004, fk6006, fk6008, date, permanentDia.PatientId,
                new CustomDiagnosis(permanentDia.CustomDiagnosis.CustomId, customText,
                    permanentDia.CustomDiagnosis.FK6003, permanentDia.CustomDiagnosis.FK6004, permanentDia.CustomDiagnosis.FK6006, permanentDia.CustomDiagnosis.FK6008,
                    permanentDia.CustomDiagnosis.PatientId, permanentDia.CustomDiagnosis.ScheinId,
                    permanentDia.CustomDiagnosis.UserId, permanentDia.CustomDiagnosis.CreateDate, permanentDia.CustomDiagnosis.Diagnosis), permanentDia.IsPermanentlyAccountable);
            //Indikator ob der AKG-Inhalt verändert worden ist
            bool newAKGInformationAssigned = permanentDia.FK3674 != fk6003
                                             || permanentDia.FK3675 != fk6004;

            // newAKGInformationAssigned is true when FK3674 or FK3675 of the stored permanent
            // diagnosis differs from the new sureness or localization.
            using (IDiagnosesService diaService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
            {
                // Saves when no duplicate exists, or when sureness and localization are unchanged.
                // For example, a duplicate with only the text edited is still saved, but a
                // duplicate with a changed sureness is rejected with a message and nothing is
                // written.
                if (!diaService.PermanentDiagnosisAlreadyExist(pD) || !newAKGInformationAssigned)
                {
                    // The custom diagnosis is saved first and the stored version replaces the one
                    // in pD, so the update below refers to the persisted custom diagnosis.
                    pD.CustomDiagnosis = diaService.SaveCustomDiagnosis(pD.CustomDiagnosis.ConvertToCustomBase()).ToCustomDiagnosis();
                    diaService.UpdatePermanentDiagnosis(pD);
                }
                else
                {
                    MessageDialog.Show(owner, SR.DiagnosesView_DuplicatePermanentDiagnosisException);
                }
            }
        }

        /// <summary>
        /// Loads the existing PHR entry for this permanent Schein diagnosis, changes the passed
        /// object directly, saves the custom text and the entry, and creates a Behandlungskontakt
        /// if the sureness changed.
        /// </summary>
        public static PatientRecordEntry EditPermanentScheinDiagnosis(PermanentScheinDiagnosis perScheinDia, string customText, DiagnosticSureness fk3674, SideLocalization fk3675, List<string> fk3676, List<string> fk3677, long userId, Control owner)
        {
            IPatientRecordService prService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientRecordService>();
            PatientRecordEntry preEntry = prService.GetPatientRecordEntryByIdEntryDetail(perScheinDia.PermanentScheinDiagnosisId, perScheinDia.SystemEntryType, owner);

            // This is captured before the field is overwritten below, otherwise the comparison
            // would always be equal.
            bool inform = perScheinDia.FK3674 != fk3674;

            // The caller's object is changed before anything is saved, so these values stay on it
            // even if a later service call throws.
            perScheinDia.FK3674 = fk3674;
            perScheinDia.FK3675 = fk3675;
            perScheinDia.FK3676 = fk3676;
            perScheinDia.FK3677 = fk3677;

            using (IDiagnosesService diaService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
            {
                // PDia
                perScheinDia.PermanentDiagnosis.CustomDiagnosis.CustomText = customText;
                // The text is set and saved first; the returned custom diagnosis replaces the
                // nested one so that the entry detail refers to the stored version.
                perScheinDia.PermanentDiagnosis.CustomDiagnosis = diaService.SaveCustomDiagnosis(perScheinDia.PermanentDiagnosis.CustomDiagnosis.ConvertToCustomBase()).ToCustomDiagnosis();

                //Patienteneintrag
                preEntry.EntryDetail = perScheinDia;
                preEntry.DetailText = perScheinDia.ToPatientRecordString();
                // Only TimeInserted is moved to the diagnosis date; TimeUpdated keeps whatever the
                // loaded entry held.
                preEntry.TimeInserted = perScheinDia.Date;
                // The edit call stores the permanent Schein diagnosis and its PHR entry together
                // and returns the saved entry.
                preEntry = diaService.EditPermanentScheinDiagnosisAndPhrEntry(preEntry);

                // A Behandlungskontakt is created only when the sureness changed, both services
                // resolve and the Schein can be found by the diagnosis's ScheinId; otherwise the
                // step is silently skipped.
                if (inform)
                {
                    ILeistungsvergabeService leistungService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<ILeistungsvergabeService>();
                    IScheinManagementService scheinService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IScheinManagementService>();
                    if (leistungService != null && scheinService != null)
                    {
                        Schein zuEditierenderSchein = scheinService.GetScheinByID(perScheinDia.ScheinId);
                        if (zuEditierenderSchein != null)
                        {
                            leistungService.CreateNewBehandlungsKontaktOnSchein(zuEditierenderSchein);
                        }
                    }
                }
            }
            return preEntry;
        }

        /// <summary>
        /// Does the same as the overload above but takes the entry directly instead of loading it.
        /// EntryDetail must be a PermanentScheinDiagnosis: with any other type the as-cast yields
        /// null and the next statement throws NullReferenceException.
        /// </summary>
        public static PatientRecordEntry EditPermanentScheinDiagnosis(PatientRecordEntry entry, string customText, DiagnosticSureness fk3674, SideLocalization fk3675, List<string> fk3676, List<string> fk3677, long userId, Control owner)
        {
            PermanentScheinDiagnosis perScheinDia = entry.EntryDetail as PermanentScheinDiagnosis;

            bool inform = perScheinDia.FK3674 != fk3674;

            perScheinDia.FK3674 = fk3674;
            perScheinDia.FK3675 = fk3675;
            perScheinDia.FK3676 = fk3676;
            perScheinDia.FK3677 = fk3677;

            using (IDiagnosesService diaService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
            {
                // PDia
                perScheinDia.PermanentDiagnosis.CustomDiagnosis.CustomText = customText;
                // The saved custom diagnosis replaces the nested one before the entry is rebuilt,
                // as in the overload above.
                perScheinDia.PermanentDiagnosis.CustomDiagnosis = diaService.SaveCustomDiagnosis(perScheinDia.PermanentDiagnosis.CustomDiagnosis.ConvertToCustomBase()).ToCustomDiagnosis();

                //Patienteneintrag
                entry.EntryDetail = perScheinDia;
                entry.DetailText = perScheinDia.ToPatientRecordString();
                entry.TimeInserted = perScheinDia.Date;
                // The edited entry is returned in place of the passed one, so the caller should
                // keep using the return value.
                entry = diaService.EditPermanentScheinDiagnosisAndPhrEntry(entry);

                if (inform)
                {
                    ILeistungsvergabeService leistungService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<ILeistungsvergabeService>();
                    IScheinManagementService scheinService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IScheinManagementService>();
                    if (leistungService != null && scheinService != null)
                    {
                        Schein zuEditierenderSchein = scheinService.GetScheinByID(perScheinDia.ScheinId);
                        if (zuEditierenderSchein != null)
                        {
                            leistungService.CreateNewBehandlungsKontaktOnSchein(zuEditierenderSchein);
                        }
                    }
                }
            }
            return entry;
        }

        /// <summary>
        /// Loads the PHR entry for the diagnosis first, so that every early return can hand back
        /// the current entry unchanged.
        /// </summary>
        public static PatientRecordEntry EditScheinDiagnosis(ScheinDiagnosis scheinDia, string customText, DiagnosticSureness fk6003, SideLocalization fk6004, List<string> fk6006, List<string> fk6008, DateTime date, Schein schein, bool hasChanges, Control owner)
        {
            IPatientRecordService prService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientRecordService>();

            PatientRecordEntry preEntry = prService.GetPatientRecordEntryByIdEntryDetail(scheinDia.ScheinDiagnosisId,
                scheinDia.SystemEntryType, owner);

            // Diagnoses on an accounted Schein are not editable: the user is told so and nothing
            // is changed or saved.
            if (schein.Accounted)
            {
                MessageDialog.Show(owner, SR.DiagnosesView_DontEditDiagnosisScheinAccounted);
                return preEntry;
            }

            using (IPhrService phrService = Dorrezo.Common.Services.ServiceManager.GetService<IPhrService>())
            {
                List<PatientVisit> visits = new List<PatientVisit>(phrService.GetPatientVisitByDate(schein.ScheinId, date));
                // PatientVisitId is moved to the newest visit on the new date before the duplicate
                // check, so this assignment stays on the object even when the edit is then
                // rejected.
                scheinDia.PatientVisitId = visits[visits.Count - 1].IdPatientVisit; //neuste PatientenVisit-Entität
            }

            // The sureness change is recorded before the fields are overwritten. The fields are
            // only changed after the duplicate check, so a rejected edit leaves them as they were.
            bool Infomation = scheinDia.FK6003 != fk6003;

            using (IDiagnosesService diaService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
            {
                // The duplicate check runs only when the caller reports changes; otherwise the
                // fields are overwritten and saved directly.
                if (hasChanges)
                {
                    ScheinDiagnosis[] sDia = null;
                    // The Schein used for the check is resolved from the patient visit just
                    // assigned, not taken from the schein parameter.
                    if (diaService.ScheinDiagnosisAlreadyExist(
                        Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IScheinManagementService>().GetScheinByIdPatientVisit(scheinDia.PatientVisitId, owner).ScheinId
                        , scheinDia.CustomDiagnosis.Diagnosis.FK6001, out sDia))
                    {
                        // Any existing diagnosis with the same FK6001 on that Schein and the same
                        // calendar day as the new date rejects the edit with a message.
                        if (sDia.Length > 0)
                        {
                            foreach (ScheinDiagnosis s in sDia)
                            {
                                if (s.Date.Value.Date.Equals(date.Date))
                                {
                                    MessageDialog.Show(owner, SR.DiagnosesView_DuplicateScheinDiagnosis);
                                    return preEntry;
                                }
                            }
                        }
                    }
                }
                // This point is reached only when no duplicate was found, so all new values are
                // applied together.
                scheinDia.FK6003 = fk6003;
                scheinDia.FK6004 = fk6004;
                scheinDia.FK6006 = fk6006;
                scheinDia.FK6008 = fk6008;
                scheinDia.Date = date;
                scheinDia.CustomDiagnosis.CustomText = customText;

                preEntry.EntryDetail = scheinDia;
                preEntry.DetailText = scheinDia.ToPatientRecordString();
                // Because Date was just assigned from a non-nullable DateTime, reading .Value here
                // cannot throw.
                preEntry.TimeInserted = scheinDia.Date.Value;
                preEntry.UserId = scheinDia.UserId;
                // Saves the diagnosis and its entry in one call and replaces preEntry with the
                // stored result.
                preEntry = diaService.EditScheinDiagnosisAndPhrEntry(preEntry);

                // Only a sureness change creates a Behandlungskontakt on the passed Schein. A
                // diagnosis marked Permanent also shows a message, after the save has already
                // happened.
                if (Infomation)
                {
                    ILeistungsvergabeService leistungService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<ILeistungsvergabeService>();
                    if (leistungService != null)
                    {
                        leistungService.CreateNewBehandlungsKontaktOnSchein(schein);
                    }

                    if (scheinDia.Permanent)
                    {
                        MessageDialog.Show(owner, SR.DiagnosesView_DDExistsForScheinDiagnosis);
                    }
                }
            }
            return preEntry;
        }

        /// <summary>
        /// Does the same as the overload above but starts from the PHR entry. EntryDetail must be a
        /// ScheinDiagnosis, otherwise schDia is null and the first use throws. Unlike the other
        /// overload, it resets TimeInserted when a duplicate is found.
        /// </summary>
        public static PatientRecordEntry EditScheinDiagnosis(PatientRecordEntry entry, string customText, DiagnosticSureness fk6003, SideLocalization fk6004, List<string> fk6006, List<string> fk6008, DateTime date, Schein schein, bool hasChanges, Control owner)
        {
            ScheinDiagnosis schDia = entry.EntryDetail as ScheinDiagnosis;

            if (schein.Accounted)
            {
                MessageDialog.Show(owner, SR.DiagnosesView_DontEditDiagnosisScheinAccounted);
                return entry;
            }

            using (IPhrService phrService = Dorrezo.Common.Services.ServiceManager.GetService<IPhrService>())
            {
                List<PatientVisit> visits = new List<PatientVisit>(phrService.GetPatientVisitByDate(schein.ScheinId, date));
                // As in the other overload, the visit is reassigned before the duplicate check and
                // is not rolled back when the edit is rejected.
                schDia.PatientVisitId = visits[visits.Count - 1].IdPatientVisit; //neuste PatientenVisit-Entität
            }

            using (IDiagnosesService diaService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
            {
                if (hasChanges)
                {
                    ScheinDiagnosis[] sDia = null;
                    if (diaService.ScheinDiagnosisAlreadyExist(
                        Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IScheinManagementService>().GetScheinByIdPatientVisit(schDia.PatientVisitId, owner).ScheinId
                        , schDia.CustomDiagnosis.Diagnosis.FK6001, out sDia))
                    {
                        if (sDia.Length > 0)
                        {
                            foreach (ScheinDiagnosis s in sDia)
                            {
                                if (s.Date.Value.Date.Equals(date.Date))
                                {
                                    MessageDialog.Show(owner, SR.DiagnosesView_DuplicateScheinDiagnosis);
                                    // The entry time is put back to the diagnosis's stored date,
                                    // so the returned entry does not reflect a date that was never
                                    // saved.
                                    entry.TimeInserted = schDia.Date.Value;
                                    return entry;
                                }
                            }
                        }
                    }
                }

                // Computing this after the duplicate check still gives the right result, because
                // no field has been changed yet at this point.
                bool Infomation = schDia.FK6003 != fk6003;

                schDia.FK6003 = fk6003;
                schDia.FK6004 = fk6004;
                schDia.FK6006 = fk6006;
                schDia.FK6008 = fk6008;
                schDia.Date = date;
                schDia.CustomDiagnosis.CustomText = customText;

                entry.EntryDetail = schDia;
                entry.DetailText = schDia.ToPatientRecordString();
                entry.TimeInserted = schDia.Date.Value;
                entry.UserId = schDia.UserId;
                // Saves the diagnosis and its entry together; the returned entry replaces the
                // passed one.
                entry = diaService.EditScheinDiagnosisAndPhrEntry(entry);

                if (Infomation)
                {
                    ILeistungsvergabeService leistungService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<ILeistungsvergabeService>();
                    if (leistungService != null)
                    {
                        leistungService.CreateNewBehandlungsKontaktOnSchein(schein);
                    }

                    if (schDia.Permanent)
                    {
                        MessageDialog.Show(owner, SR.DiagnosesView_DDExistsForScheinDiagnosis);
                    }
                }
            }
            return entry;
        }

        /// <summary>
        /// Convenience overload: it passes null for the BHR flag, which later becomes false,
        /// discards the permanent diagnosis id, and accepts the search result by default.
        /// </summary>
        public static PatientRecordEntry[] SelectDiagnosisAsPermanent(CustomDiagnosis custom, DiagnosticSureness fk6003,
            SideLocalization fk6004, List<string> fk6006, List<string> fk6008,
            DateTime date, long patientId, ScheinType[] settings, long userId, Control owner)
        {
            long permanentDiagnosisId = 0;
            return SelectDiagnosisAsPermanent(custom, fk6003, fk6004, fk6006, fk6008, date, patientId, settings, userId, owner, null, out permanentDiagnosisId);
        }

        /// <summary>
        /// Anlage einer Dauerdiagnose (PermanentDiagnosis) aus der CustomDiagnosis
        /// </summary>
        public static PatientRecordEntry[] SelectDiagnosisAsPermanent(CustomDiagnosis custom,
                                                                DiagnosticSureness fk6003, SideLocalization fk6004, List<string> fk6006, List<string> fk6008,
                                                                DateTime date, long patientId, ScheinType[] settings, long userId, 
                                                                Control owner, Nullable<bool> BHROfPermanentScheinDiagnosis, out long permanentDiagnosisId, bool acceptSearchResult = true)
        {
            // Collects one saved entry for each Schein that receives the permanent diagnosis; the
            // array of these entries is the result.
            List<PatientRecordEntry> entryList = new List<PatientRecordEntry>();
            try
            {
                // Id 0 marks the permanent diagnosis as new; FK3673 is filled from the catalog
                // diagnosis's FK6001.
                PermanentDiagnosis permanentDia =
                    new PermanentDiagnosis(0, custom.Diagnosis.FK6001,
                        fk6003, fk6004, fk6006, fk6008, date, patientId, custom);

                using (IDiagnosesService diaService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
                {
                    //Speicherung
                    long permanentDiaId = diaService.SavePermanentDiagnosis(permanentDia);
                    permanentDia.PermanentDiagnosisId = permanentDiaId;
                    permanentDiagnosisId = permanentDiaId;

                    // Hack für DiagOpsSuche
                    if (acceptSearchResult)
                        DiagnosisOpsSearch.SearchResultAccepted(owner, new SearchResultAcceptedEventArgs(permanentDia));

                    // The services needed to attach the diagnosis to Scheine are resolved only
                    // after the permanent diagnosis has been saved.
                    IScheinManagementService scheinService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IScheinManagementService>();
                    IPatientRecordService prService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientRecordService>();
                    IUserManagementService umService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>();
                    // If any of the three services is missing, the method returns null instead of
                    // an empty array. The permanent diagnosis is then already saved and its id is
                    // already in the out parameter.
                    if (!(scheinService != null && prService != null) || umService == null)
                    {
                        return null;
                    }
                    // Only Scheine that are not yet accounted are candidates.
                    List<Schein> scheine = scheinService.GetNonAccountedScheineByPatientID(permanentDia.PatientId, owner);
                    // The configured Schein types are copied so the caller's array is not changed,
                    // and three types are always added to them.
                    List<ScheinType> scheinTypes = new List<ScheinType>(settings);

                    scheinTypes.Add(ScheinType.IV);
                    scheinTypes.Add(ScheinType.IndeterminedOtherIntegratedCare);
                    scheinTypes.Add(ScheinType.IGELSchein_Notfall);


                    foreach (Schein s in scheine)
                    {
                        //nur das FK3673 von Privat-Scheinen obligatorisch ist und berücksichtigt werden darf, ist dies auch beim Anlegen von Dias zu entsprechen.
                        bool isPrivateOrIgel = (s is PrivatSchein) || (s is IGELSchein);
                        // The outer condition passes when FK3673 is not empty, or when the Schein
                        // is a PrivatSchein or IGELSchein. The inner condition then requires an
                        // allowed type and either the current quarter in FK4101 or one of the IV,
                        // BG, private or IGel types, which need no quarter match.
                        if ((isPrivateOrIgel && String.IsNullOrEmpty(permanentDia.FK3673)) || !String.IsNullOrEmpty(permanentDia.FK3673))
                            if (scheinTypes.Contains(s.ScheinType)
                                && (s.FK4101 == scheinService.GetQuarter(DateTime.Now) || s.ScheinType == ScheinType.IV || s.ScheinType == ScheinType.BGSchein
                                    || s.ScheinType == ScheinType.PrivatSchein || s.ScheinType == ScheinType.IGel))
                            {
                                // A blocked Schein is skipped only when it was blocked before the
                                // diagnosis date. A Schein blocked on or after that date still
                                // gets the entry. If Blocked is set while BlockDate is empty,
                                // reading .Value throws.
                                if (s.Blocked && s.BlockDate.Value < permanentDia.Date.Value)
                                    continue;

                                #region SpeicherLogik

                                // A missing flag becomes false. Because the parameter itself is
                                // overwritten, this happens once and later iterations keep false.
                                if (!BHROfPermanentScheinDiagnosis.HasValue)
                                    BHROfPermanentScheinDiagnosis = false;
                                // Each Schein gets its own PermanentScheinDiagnosis with id 0,
                                // which refers to the saved permanent diagnosis and carries its
                                // FK3674 to FK3677 values.
                                PermanentScheinDiagnosis perScheinDia =
                                    new PermanentScheinDiagnosis(0, permanentDia, s.ScheinId,
                                       permanentDia.Date.Value, permanentDia.FK3674, permanentDia.FK3675, permanentDia.FK3676, permanentDia.FK3677, BHROfPermanentScheinDiagnosis.Value);

                                PatientRecordEntry entry = new PatientRecordEntry();
                                entry.DetailText = perScheinDia.ToPatientRecordString();
                                entry.EntryDetail = perScheinDia;
                                entry.EntryType =
                                    prService.GetEntryTypeBySystemEntryType(
                                                                           perScheinDia.SystemEntryType, owner);

                                entry.PatientId = patientId;
                                entry.ThirdPartyId = string.Empty;
                                entry.TimeInserted = perScheinDia.Date;
                                entry.TimeUpdated = perScheinDia.Date;
                                entry.UserId = userId;
                                // The cost center is taken from the Schein's SurgeryId, so entries
                                // for Scheine of different surgeries go to their own cost centers.
                                entry.CostCenterId = s.SurgeryId;
                                if (umService.SelectedCareProvider != null)
                                {
                                    entry.CareProviderId = umService.SelectedCareProvider.ID;
                                    entry.AccountingMode = AccountingMode.EmployeeMedicationAccounting;
                                }

                                // Each Schein is saved separately. If a later Schein throws, the
                                // earlier entries are already stored and are still returned from
                                // the catch path.
                                entry = diaService.SavePermanentScheinDiagnosisAndPhrEntry(entry);
                                entryList.Add(entry);
                                #endregion
                                ILeistungsvergabeService leistungService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<ILeistungsvergabeService>();
                                if (leistungService != null)
                                {
                                    // Each Schein that received a permanent Schein diagnosis also
                                    // gets a new Behandlungskontakt.
                                    leistungService.CreateNewBehandlungsKontaktOnSchein(s);
                                }
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is reported by message, and the out id is set to -1 even when the
                // permanent diagnosis itself was already saved.
                MessageDialog.Show(owner, ex.Message);
                permanentDiagnosisId = -1;
            }
            return entryList.ToArray();
        }

        /// <summary>
        /// Returns false only when the user answers No to an error prompt. Privately insured
        /// patients skip the check entirely, and existingDiagnoses and asPermanentDiagnosis are
        /// passed on to the rule check unchanged.
        /// </summary>
        public static bool CheckDiagnosisRules(CustomBase custom, DiagnosticSureness ds, Beo.PatientManagement.Patient patient, DateTime date, long costCenterId, string identifyingName, bool onlyErrors, Control owner, ScheinDiagnosis[] existingDiagnoses = null, bool asPermanentDiagnosis = false)
        {
            Dorrezo.Evlerio.Client.Services.IUserManagementService lib = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>();
            CostCenterBase cb = lib.GetSelectedCostCenter();

            // Versicherungsrechtlich ohne Bedeutung, Diagnose wird nicht überprüft.
            if (patient.GetInsuranceType() == InsuranceTypes.Private)
            {
                return true;
            }

            List<ErrorMessage> listResult = new List<ErrorMessage>();

            // The AKR flag comes from the selected cost center; with no cost center it is passed
            // as false.
            listResult = custom.CheckDiagnosisRules(ds, patient, date, costCenterId, identifyingName, cb != null && cb.AKR_Aktiv, existingDiagnoses, asPermanentDiagnosis);
            foreach (ErrorMessage em in listResult)
            {
                // With onlyErrors set, only errors prompt and warnings are ignored. Otherwise only
                // warnings are shown and the method always returns true.
                if (onlyErrors)
                {
                    if (em.Serverity == ErrorSeverity.Error)
                    {
                        // Error code 9999 uses the SR.RuleCheck_Continue text in its prompt; every
                        // other error code uses SR.RuleCheck_ContinueQuestion.
                        if (em.ErrorCode == 9999)
                        {
                            // No is the default button. Answering No stops at once, so any
                            // remaining messages are not shown.
                            if (MessageDialog.YesNo(owner, string.Format("{0}{1}{2}", em.Message, System.Environment.NewLine, SR.RuleCheck_Continue), MessageBoxDefaultButton.Button2) == DialogResult.No)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            if (MessageDialog.YesNo(owner, string.Format("{0}{1}{2}", em.Message, System.Environment.NewLine, SR.RuleCheck_ContinueQuestion), MessageBoxDefaultButton.Button2) == DialogResult.No)
                            {
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    if (em.Serverity == ErrorSeverity.Warning)
                    {
                        MessageDialog.Show(owner, em.Message);
                    }
                }
            }
            // Returned when no prompt was refused, including when the rule check produced no
            // messages.
            return true;
        }

        /// <summary>
        /// Copies the custom entry into a new CustomBase, assigns it through the service, and only
        /// then adds it to the in-memory category. A failing service call therefore leaves the
        /// category's collection unchanged and is reported by message.
        /// </summary>
        public static void AssignCustomDiagnosisToCategory(ICustomBase custom, Category category, Control owner)
        {
            try
            {
                using (IDiagnosesService diaService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
                {
                    CustomBase newCustom = new CustomBase(custom.CustomId, custom.CustomText, custom.FK6003, custom.FK6004, custom.FK6006, custom.FK6008, custom.PatientId, custom.ScheinId, custom.UserId, custom.CreateDate, custom.Diagnosis, custom.Ops);
                    diaService.AssignCustomDiagnosisToCategory(newCustom, category);
                    category.CustomDiagnoses.Add(newCustom);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.Show(owner, ex.Message);
            }
        }

        /// <summary>
        /// Diagnose oder Custom erstellen, falls über HKP verfahren wurde.
        /// </summary>
        public static CustomBase CreateCustomBase(Diagnosis dia, long? patientId, long? scheinId, long userId, Control owner)
        {
            // Creates an empty custom entry for a catalog diagnosis: no text, no sureness or
            // localization, empty lists, created now and without OPS. The stored version returned
            // by the save is what the method hands back.
            CustomBase result = new CustomBase(0, string.Empty, DiagnosticSureness.None, SideLocalization.None,
                new List<string>(), new List<string>(), patientId
                , scheinId, userId, DateTime.Now, dia, null);
            using (IDiagnosesService diaService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
            {
                result = diaService.SaveCustomDiagnosis(result);
            }
            return result;
        }

        public static CustomBase CreateCustomBase(Beo.Ops.Ops ops, long? patientId, long? scheinId, long userId, Control owner)
        {
            // Same as the diagnosis overload, but the catalog diagnosis is null and the OPS is set
            // instead.
            CustomBase result = new CustomBase(0, string.Empty, DiagnosticSureness.None, SideLocalization.None,
                new List<string>(), new List<string>(), patientId
                , scheinId, userId, DateTime.Now, null, ops);
            using (IDiagnosesService diaService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
            {
                result = diaService.SaveCustomDiagnosis(result);
            }
            return result;
        }

        /// <summary>
        /// Prüft die Diagnose, ob das eventuelle Datum im Quartal des aktuellen Scheins liegt.
        /// Falls nicht -> false.
        /// </summary>
        internal static bool CheckQuarterOfDiagnosis(DateTime date)
        {
            // Checks the date against the current Schein of the Schein management service.
            IScheinManagementService scheinService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IScheinManagementService>();
            Schein currentSchein = scheinService.CurrentSchein;
            // Sollte nie auftreten, sonst Exception im AKG-Control
            if (currentSchein == null)
            {
                return true;
            }

            // These Schein types are accepted without any quarter or date check.
            if ((currentSchein is PrivatSchein) || (currentSchein is IGELSchein) || (currentSchein is BGSchein) || (currentSchein is CommunicationSchein))
            {
                return true;
            }

            //Prüfe ob aktuelles Quartal
            if (scheinService.GetQuarter(date) != currentSchein.FK4101)
            {
                // The date's quarter must equal the Schein's FK4101; if not, the date range is not
                // checked at all.
                return false;
            }

            // Prüfe ob in Schein gültiger Behandlungszeitplan.

            if (date.Date <= currentSchein.ValidUntil.Date &&
                date.Date >= currentSchein.ValidFrom.Date)
            {
                // Diagnose und Schein in gemeinsamen Quartal.
                return true;
            }
            // Reached when the date lies in the right quarter but outside ValidFrom to ValidUntil.
            // Both limits are inclusive and only the date parts are compared, so a date equal to
            // ValidUntil at 23:59 still passes.
            return false;
        }

        /// <summary>
        /// Same check as above, but against the given Schein; a null Schein falls back to the
        /// current Schein, and only when both are missing does the method return true.
        /// </summary>
        internal static bool CheckQuarterOfDiagnosis(DateTime date, Schein scheinToCheck)
        {
            IScheinManagementService scheinService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IScheinManagementService>();
            if (scheinToCheck == null)
            {
                scheinToCheck = scheinService.CurrentSchein;

                // Sollte nie auftreten, sonst Exception im AKG-Control
                if (scheinToCheck == null)
                {
                    return true;
                }
            }

            if ((scheinToCheck is PrivatSchein) || (scheinToCheck is IGELSchein) || (scheinToCheck is BGSchein) || (scheinToCheck is CommunicationSchein))
            {
                return true;
            }

            //Prüfe ob aktuelles Quartal
            if (scheinService.GetQuarter(date) != scheinToCheck.FK4101)
            {
                return false;
            }

            // Prüfe ob in Schein gültiger Behandlungszeitplan.

            if (date.Date <= scheinToCheck.ValidUntil.Date &&
                date.Date >= scheinToCheck.ValidFrom.Date)
            {
                // Diagnose und Schein in gemeinsamen Quartal.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the allowed Schein types from the diagnosis options, one type per enabled option
        /// in a fixed order. With no option enabled, the array is empty and
        /// SelectDiagnosisAsPermanent then relies only on the three types it always adds.
        /// </summary>
        public static ScheinType[] GetPermanentDiagnosisScheinSettings()
        {
            List<ScheinType> scheinTypeList = new List<ScheinType>();
            if (DiagnosesOptions.AmbulatoryTreatment)
            {
                scheinTypeList.Add(ScheinType.AmbulaneBehandlung);
            }

            if (DiagnosesOptions.Tranfer)
            {
                scheinTypeList.Add(ScheinType.BelegaerztlicheBehandlung);
            }

            if (DiagnosesOptions.VoucherMedicalTreatment)
            {
                scheinTypeList.Add(ScheinType.Ueberweisung);
            }

            if (DiagnosesOptions.Emergency)
            {
                scheinTypeList.Add(ScheinType.Notfall);
            }

            if (DiagnosesOptions.Private)
            {
                scheinTypeList.Add(ScheinType.PrivatSchein);
            }

            if (DiagnosesOptions.BG)
            {
                scheinTypeList.Add(ScheinType.BGSchein);
            }

            return scheinTypeList.ToArray();
        }


        internal static bool CheckEmergencyDiagnosisOpsCount(long patientId, Control owner)
        {
            // Returns false only when the emergency service cannot be resolved. In every other
            // case it returns true, including when the limit is reached, and the limit is only
            // reported to the user.
            IEmergencyManagementService ephsService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IEmergencyManagementService>();
            if (ephsService == null)
            {
                return false;
            }

            List<EmergencyDiagnosisOps> listDiagOps = ephsService.GetEmergencyDiagnosisOpsOfPatient(patientId, owner);

            // The limit is reached at 15 existing emergency diagnosis or OPS entries for the
            // patient; at 14 nothing is shown.
            if (listDiagOps.Count >= 15)
            {
                // The emergency view counts as active only when a child window and its sub view
                // exist and the sub view's key is exactly "EmergencyDataView".
                bool isActiveEmergencyView = AppRuntime.LayoutManager.ActiveChildWindow != null && AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView != null &&
                                             string.Compare(AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView.Key, "EmergencyDataView") == 0;

                // Inside the emergency view a plain message is enough; elsewhere the user is
                // offered a switch to that view.
                if (isActiveEmergencyView)
                {
                    MessageDialog.Show(owner, SR.EmergencyDiagOps_MaxCountReached);
                }
                else
                {
                    if (MessageDialog.YesNo(owner, string.Format("{0}{1}{2}", SR.EmergencyDiagOps_MaxCountReached,
                                                                 Environment.NewLine, SR.EmergencyData_ChangeToViewYesNo)) == DialogResult.Yes)
                    {
                        // Opens the emergency data view, or creates it if it does not exist yet.
                        ephsService.OpenOrCreateEmergencyDataView();
                    }
                }
            }
            return true;
        }
        #region Ops

        /// <summary>
        /// Saves an OPS for the patient together with its PHR entry. If a matching OPS exists and
        /// the user answers No, it returns null and leaves phrEntry null.
        /// </summary>
        internal static PatientOps AssignOpsToPatient(CustomBase customOps, long patientId, long userId, DateTime date, SideLocalization sl, Control owner, out PatientRecordEntry phrEntry)
        {
            phrEntry = null;
            IUserManagementService umService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>();
            if (umService == null)
            {
                throw new System.Exception("umService not found");
            }

            // Id 0 marks the PatientOps as new; the service assigns the real id when saving.
            PatientOps patOps = new PatientOps(0, userId, patientId, date, sl, customOps);

            using (IOpsService diaService = Dorrezo.Common.Services.ServiceManager.GetService<IOpsService>())
            {
                // A duplicate only triggers a question: answering Yes saves a second, equal OPS.
                if (diaService.PatientOpsAlreadyExists(patOps))
                {
                    if (MessageDialog.YesNo(owner, SR.DiagnosesView_OpsAlreadyExists) == DialogResult.No)
                    {
                        return null;
                    }
                }
                phrEntry = new PatientRecordEntry();

                phrEntry.DetailText = patOps.ToPatientRecordString();
                phrEntry.EntryDetail = patOps;
                // This service is resolved inline without a null check, unlike the user management
                // service above.
                phrEntry.EntryType = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPatientRecordService>().GetEntryTypeBySystemEntryType(patOps.SystemEntryType, owner);
                phrEntry.PatientId = patientId;
                phrEntry.ThirdPartyId = string.Empty;
                phrEntry.TimeInserted = patOps.Date;
                phrEntry.TimeUpdated = patOps.Date;
                phrEntry.UserId = userId;
                // As for diagnoses, the entry gets the selected cost center and, if one is chosen,
                // the selected care provider.
                phrEntry.CostCenterId = umService.GetSelectedCostCenter().ID;
                if (umService.SelectedCareProvider != null)
                {
                    phrEntry.CareProviderId = umService.SelectedCareProvider.ID;
                    phrEntry.AccountingMode = AccountingMode.EmployeeMedicationAccounting;
                }

                // The OPS and its PHR entry are saved together, and the out parameter receives the
                // stored entry.
                phrEntry = diaService.SavePatientOpsAndPhrEntry(phrEntry);
            }
            // The stored detail is returned through an as-cast, so the result is null if the saved
            // entry's detail is not a PatientOps.
            return phrEntry.EntryDetail as PatientOps;
        }
        #endregion

        /// <summary>
        /// Liefert true wenn die physikalische KVK am Reader des Praxisrechners steckt, ansonsten false.
        /// </summary>
        internal static bool IsEgkPresent(long patientId, IWin32Window owner)
        {
            // Stays false unless the callback below runs and reports a card, so any path on which
            // PerformEhcOperation does not invoke the callback returns false.
            bool isCardPresent = false;
            ICommunicationService commService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.ICommunicationService>();
            commService.PerformEhcOperation(() =>
            {
                    // The patient's KVK is loaded inside the card operation and passed to the
                    // card-presence check.
                    KVK kvkGesperrt = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPatientManagementService>().GetKVKByPatient(patientId);
                    isCardPresent = commService.IsCardPresent(kvkGesperrt, owner);
                }
                , SR.EgkAccess, owner);

            return isCardPresent;
        }

        /// <summary>
        /// Prüft ob PerDia im gültigen Quartal liegt
        /// </summary>
        internal static bool IsFromCurrentQuarter(PermanentDiagnosis perDia)
        {
            // The custom diagnosis's create date takes precedence and the permanent diagnosis's
            // own date is used as a fallback; with neither set, the result is false.
            DateTime? dt = perDia.CustomDiagnosis.CreateDate;
            if (!dt.HasValue)
            {
                dt = perDia.Date;
                if (!dt.HasValue)
                {
                    return false;
                }
            }
            Quarter q = new Quarter(DateTime.Today);
            // Both limits are inclusive. For a date inside the quarter that contains today the
            // result is true; a date in the previous quarter gives false.
            if (dt.Value.CompareTo(q.GetStartDate()) >= 0 && dt.Value.CompareTo(q.GetEndDate()) <= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null Schein counts as having no HZV context.
        /// </summary>
        internal static bool HasHzvContext(Schein schein)
        {
            if (schein != null)
                return schein.HasHZVContext;
            return false;
        }

        /// <summary>
        /// Only an IvSchein with a PatientParticipation yields a contract name; every other case,
        /// including null, returns an empty string.
        /// </summary>
        internal static string GetIdentifyingName(Schein schein)
        {
            string identifyingName = string.Empty;
            if (schein != null)
            {
                if (schein is IvSchein)
                {
                    IvSchein tmp = schein as IvSchein;
                    if (tmp != null && tmp.PatientParticipation != null)
                    identifyingName = tmp.PatientParticipation.IdentifyingContractName;
                }
            }
            return identifyingName;
        }

        /// <summary>
        /// Returns 0 for a null Schein; otherwise the Schein's SurgeryId is used as the cost
        /// center.
        /// </summary>
        internal static long GetCostCenter(Schein schein)
        {
            long costCenter = 0;
            if (schein != null)
            {
                costCenter = schein.SurgeryId;
            }
            return costCenter;
        }

        /// <summary>
        /// Checks the existing of a diagnosis by fk6001 and timestamp.
        /// </summary>
        /// <param name="DiaService">optional, use this, if you have already an service object, else this method gets its own</param>
        internal static bool CheckExistingOfDiagnosis(string fk6001, DateTime date, IDiagnosesService DiaService = null)
        {
            // An empty or null code is not checked and counts as existing.
            if (!string.IsNullOrEmpty(fk6001))
            {
                // ownService is set only when the method resolves its own service. A using
                // statement on null skips Dispose, so a service passed in by the caller is not
                // disposed here.
                IDiagnosesService ownService = null;
                if (DiaService == null)
                    DiaService = ownService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>();

                Diagnosis dia;
                using (ownService)
                    dia = DiaService.GetDiagnosisByFK6001AndDate(fk6001, date);
                // A code with no catalog entry for that date is reported with the code in the
                // message, and the result is false.
                if (dia == null)
                {
                    MessageDialog.ShowError(AppRuntime.MainWindow, string.Format(SR.DiagnosisNotExistsInCatalog, fk6001));
                    return false;
                }
            }
            return true;
        }

        internal static void UpdateCustomDiagnosis(CustomBase diag)
        {
            // The result of the save is discarded; the passed object is sent as it is.
            using (IDiagnosesService diaService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
            {
                // Updatet den vorhandenen Custom-Diag, da wir anhand des vorhandenen DateTimes den Diag beim Abspeichern wiederfinden.
                // deswegen muss das updaten synchron geschehen
                diaService.SaveCustomDiagnosis(diag);
            }
        }

        /// <summary>
        /// Führt alle Prüfungen und Aktionen des anonymen Iv-AgreementCodingAssistance durch.
        /// Bereitstellung der potentiellen DA zu eigetragenen Diagnose wie zu Übersicht potentieller Doppeldokumentationen
        /// </summary>
        internal static bool DoKBVCodingAssistanceChecks(Schein schein, Beo.PatientManagement.Patient patient, CustomDiagnosis cusDia, Dorrezo.Evlerio.Beo.Diagnoses.KRW.KRWSearchRequest req, DateTime date, out List<Dorrezo.Evlerio.Beo.Diagnoses.KRW.KRWDoAction> returnList, bool isPermanent = false)
        {
            // Fills returnList with the actions chosen in the coding-rule dialogs. On every path
            // that returns normally the result is true, so callers learn the outcome from
            // returnList.
            bool result = false;
            returnList = new List<Dorrezo.Evlerio.Beo.Diagnoses.KRW.KRWDoAction>();
            // This default action carries the diagnosis's own FK6001 and FK6003 with no action
            // text; it is used whenever no rule changes anything.
            Dorrezo.Evlerio.Beo.Diagnoses.KRW.KRWDoAction actionNoChanges = new Dorrezo.Evlerio.Beo.Diagnoses.KRW.KRWDoAction(cusDia.FK6001, cusDia.FK6003, string.Empty, 0, false);

            // This service is not wrapped in a using block and is not disposed here.
            IDiagnosesService sc = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>();
            if (sc == null)
            {
                // Without the service, the check is skipped; only a check at coding time gets the
                // default action.
                if (req.CheckTime == Dorrezo.Evlerio.Beo.Diagnoses.KRW.KRWCheckTime.AtCoding)
                    returnList.Add(actionNoChanges);
                return true;
            }
            else
            {
                // Asks the service which coding rules apply to the request; a null result or an
                // empty rule array leads to the branch that adds a default action.
                Dorrezo.Evlerio.Beo.Diagnoses.kodierregel_liste_typ ruleTarget = sc.CheckForKRW(req);

                //Regeln abarbeiten, falls es welche gibt
                if (ruleTarget != null && ruleTarget.kodierregel != null && ruleTarget.kodierregel.Length > 0)
                {
                    // Set when a dialog is cancelled; it ends the loop and discards every action
                    // collected so far.
                    bool cancelAllRules = false;

                    //bisherige Diags holen
                    ScheinDiagnosis[] scheinDiag = sc.GetAllDiagnosisOfSchein(req.ScheinId);
                    // The Schein's existing diagnoses are handed to each dialog; a null array from
                    // the service becomes an empty list.
                    List<ScheinDiagnosis> list_existingDiag = new List<ScheinDiagnosis>();
                    if (scheinDiag != null && scheinDiag.Length > 0)
                        list_existingDiag.AddRange(scheinDiag);

                    //bisherige PerDiags holen
                    PermanentScheinDiagnosis[] perScheinDiag = sc.GetPermanentDiagnosisOfSchein(req.ScheinId);
                    // Existing permanent Schein diagnoses are collected the same way, so the
                    // dialogs always get non-null lists.
                    List<PermanentScheinDiagnosis> list_existingPerDiag = new List<PermanentScheinDiagnosis>();
                    if (perScheinDiag != null && perScheinDiag.Length > 0)
                        list_existingPerDiag.AddRange(perScheinDiag);
                    //durch alle Regeln durchgehen
                    for (int i = 0; i < ruleTarget.kodierregel.Length; i++)
                    {
                        Dorrezo.Evlerio.Beo.Diagnoses.kodierregel rule = ruleTarget.kodierregel[i];
                        // One modal dialog per rule; the flag tells the dialog whether more than
                        // one rule is being shown.
                        using (CodingRulesAssistanceDialog lannetorCRs = new CodingRulesAssistanceDialog(cusDia, rule, list_existingDiag, list_existingPerDiag, (ruleTarget.kodierregel.Length > 1), isPermanent))
                        {
                            if (ruleTarget.kodierregel.Length > 1)
                            {
                                // With three rules, the second dialog gets the title "Kodieregel 2
                                // von 3".
                                lannetorCRs.Text = "Kodieregel " + (i + 1).ToString() + " von " + ruleTarget.kodierregel.Length;
                            }

                            lannetorCRs.ShowDialog(AppRuntime.MainWindow);
                            // Actions from dialogs that were not cancelled are merged into
                            // returnList.
                            if (!lannetorCRs.CancelRules)
                            {
                                List<Dorrezo.Evlerio.Beo.Diagnoses.KRW.KRWDoAction> retVal = lannetorCRs.Result;
                                if (retVal.Count > 0)
                                {
                                    foreach (Dorrezo.Evlerio.Beo.Diagnoses.KRW.KRWDoAction doAction in retVal)
                                    {
                                        // An action is added only if no earlier action has the
                                        // same FK6001, DS and Action, so two rules that suggest
                                        // the same change add it once.
                                        if (!returnList.Exists(p => p.FK6001.Equals(doAction.FK6001) && p.DS.Equals(doAction.DS) && p.Action.Equals(doAction.Action)))
                                            returnList.Add(doAction);
                                    }
                                }
                                //KR ausgespielt, zumindest in diesem Quartal einmal nicht anzeigen
                                result = true;

                                // When the user hides the rule, the quarter of the request date is
                                // stored per patient under a path that contains the rule id.
                                // Int32.Parse requires the quarter's string form to be numeric.
                                if (lannetorCRs.HideRule)
                                {
                                    //Letztes Quartal der Ausnahme aktualisieren
                                    Quarter cQ = new Quarter(req.Date);
                                    var collection = AppRuntime.PropertyService.GetPropertyContainer(patient.PatientID, Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath("/KRW/HideRule/" + ((Dorrezo.Evlerio.Beo.Diagnoses.kodierregel_typ)rule).id.V), false);
                                    collection.SetInt32("LastQuarter", Int32.Parse(cQ.ToString()));
                                    AppRuntime.PropertyService.SaveProperties(collection);
                                }
                            }
                            else
                            {
                                // Cancelling stops the loop, so the remaining rules are not shown.
                                cancelAllRules = true;
                                break;
                            }
                        }
                    }

                    //Falls doch auf AnderungsBT-Button geklickt wurde alle bisherigen ignorieren
                    if (cancelAllRules)
                    {
                        // A cancel discards every collected action and leaves only the default
                        // action, and only for a check at coding time.
                        returnList = new List<Dorrezo.Evlerio.Beo.Diagnoses.KRW.KRWDoAction>();
                        if (req.CheckTime == Dorrezo.Evlerio.Beo.Diagnoses.KRW.KRWCheckTime.AtCoding)
                            returnList.Add(actionNoChanges);
                        result = true;
                    }
                }
                else // Dummy anhängen
                {
                    // Without any rule, an action is added only at coding time. An existing custom
                    // diagnosis, with CustomId above 0, gets a "NORULEFOUND" action with its id,
                    // while a new one gets the default action.
                    if (req.CheckTime == Dorrezo.Evlerio.Beo.Diagnoses.KRW.KRWCheckTime.AtCoding)
                    {
                        if (cusDia.CustomId > 0)
                            // update von bestehender diagnose -> keine änderungen
                            returnList.Add(new Dorrezo.Evlerio.Beo.Diagnoses.KRW.KRWDoAction(actionNoChanges.FK6001, cusDia.FK6003, "NORULEFOUND", cusDia.CustomId, isPermanent));
                        else
                            // neuanlage
                            returnList.Add(actionNoChanges);
                    }
                    result = true;
                }
            }
            return result;
        }


        internal static bool DoWELDELORCodingAssistanceChecks(Schein schein, Beo.PatientManagement.Patient patient, Diagnosis diagnosis, DiagnosticSureness ds, bool permanentDiagnosis, DateTime date, out List<KeyValuePair<string, DiagnosticSureness>> returnList)
        {
            // Returns false with an empty list unless the Schein is an IvSchein with HZV context
            // and at least one coding-assistance dialog was shown.
            bool result = false;
            returnList = new List<KeyValuePair<string, DiagnosticSureness>>();
            KeyValuePair<string, DiagnosticSureness> actionNoChanges = new KeyValuePair<string, DiagnosticSureness>(diagnosis.FK6001, ds);

            if ((schein is Beo.ScheinManagement.IvSchein) && schein.HasHZVContext)
            {
                IHausarztPlusService hService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IHausarztPlusService>();
                if (hService == null)
                {
                    // Without the service, the diagnosis is passed through with its own sureness
                    // and the check counts as done.
                    returnList.Add(actionNoChanges);
                    return true;
                }

                IvSchein ivSchein = schein as IvSchein;

                string keyValue = string.Empty;
                string diagnosisCode = string.Empty;
                CodingAssistanceAction codingAssistance = null;
                Security.Wrapper.CodingAssistanceDiagnosis[] codingAssistanceDiagsCALLEZO = null;
                CodingAssistanceUrgentDiagnosis urgentDiags = null;
                CodingAssistanceDialog.CodingAssistanceDialogType type = CodingAssistanceDialog.CodingAssistanceDialogType.Normal;

                //Falls ABRD534 vorhanden sind wir nicht auf ein KasV-Mapping angewiesen
                if (hService != null && hService.CheckPatientContractSoftwareFunction(patient, ivSchein.PatientParticipation.IdentifyingContractName, date, "ABRD534"))
                {
                    // Groups contract names into key values for the lookup below; a contract name
                    // not listed leaves the key as an empty string.
                    switch (ivSchein.PatientParticipation.IdentifyingContractName)
                    {
                        case "VALRODEX_BY_HZV_S15":
                        case "VALRODEX_FA_GASTRO_BW":
                        case "VALRODEX_FA_KARDIO_BW":
                        case "VALRODEX_FA_NEPHRO_BW":
                        case "VALRODEX_FA_NPPP_BW":
                        case "VALRODEX_FA_OC_BW":
                        case "VALRODEX_FA_PNEUMO_BW":
                        case "VALRODEX_FA_URO_BW":
                        case "VALRODEX_HH_HZV":
                        case "VALRODEX_NO_HZV":
                        case "VALRODEX_PLUS_HZV":
                        case "VALRODEX_WL_HZV":
                        case "AWH_01":
                        case "DAK_HZV":
                        case "EK_BW_HZV":
                        case "EK_BY_HZV_S12":
                        case "TK_HZV":
                            keyValue = "A";
                            break;
                        case "BKK_IXDALIN_BW":
                        case "BKK_IXDALIN_FA_BW":
                        case "BKK_FA_GASTRO_BW":
                        case "BKK_FA_KARDIO_BW":
                        case "BKK_FA_OC_BW":
                        case "BKK_FA_PNEUMO_BW":
                        case "BKK_FA_URO_BW":
                        case "BKK_VAG_BW":
                        case "VAG_FA_GASTRO_BW":
                        case "VAG_FA_KARDIO_BW":
                            keyValue = "B";
                            break;
                        case "BKK_BW_HZV":
                            keyValue = "C";
                            break;
                        case "VALRODEX_MV_KV":
                            keyValue = "D";
                            break;
                        case "BKK_BY_HZV":
                            keyValue = "E";
                            break;
                        case "BA_MV_KV":
                            keyValue = "F";
                            break;
                    }
                    // The code is truncated only when it is exactly six characters long. For
                    // example, "X12.34" becomes "X12.3", while a five-character code stays as it
                    // is.
                    diagnosisCode = diagnosis.FK6001;
                    //Wegen ABRD534-BKVortrag umbauen auf mehr als 4 Zeichen
                    if (diagnosis.FK6001.Length == 6)
                        diagnosisCode = diagnosisCode.Substring(0, 5);

                    // The first lookup uses the possibly shortened code and the key value; an
                    // empty or null result triggers the second path below.
                    codingAssistanceDiagsCALLEZO = hService.GetCodingAssistanceDiagnosis(diagnosisCode, keyValue);
                    type = CodingAssistanceDialog.CodingAssistanceDialogType.Normal;
                }

                //wenn nix via ABRD534 gefunden, dann Abgleich mit KasV-Mapping
                if (codingAssistanceDiagsCALLEZO == null || codingAssistanceDiagsCALLEZO.Length == 0)
                {
                    // The second path runs only when the first lookup found nothing, or when it
                    // was never tried because the first software function is not available.
                    if (hService != null && hService.CheckPatientContractSoftwareFunction(patient, ivSchein.PatientParticipation.IdentifyingContractName, date, "ABRD1022"))
                    {
                        IntegratedCareContract ivContract = World.Instance.IntegratedCareContracts.
                            getIntegratedCareContract(schein.SurgeryId, ivSchein.PatientParticipation.IdentifyingContractName, date);
                        if (ivContract != null)
                        {
                            // Describes the current diagnosis with its sureness display text and
                            // an empty localisation.
                            Security.Wrapper.CodingAssistanceDiagnosis cad = new Security.Wrapper.CodingAssistanceDiagnosis();
                            cad.Code = diagnosis.FK6001;
                            cad.Sureness = ContainerTools.GetDisplayText(ds, null);
                            cad.Localisation = string.Empty;
                            List<Security.Wrapper.CodingAssistanceDiagnosis> cadList = new List<Security.Wrapper.CodingAssistanceDiagnosis>();
                            //Alle bisher eingetragenen Diagnosen am Schein holen und als Where-Exclude mitgeben
                            IDiagnosisService dService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IDiagnosisService>();
                            if (dService != null)
                            {
                                // All diagnoses already on the Schein are sent along in the
                                // request so that the contract can exclude them.
                                List<ScheinDiagnosis> excludeDiags = dService.GetScheinDiagnosisBySchein(schein.ScheinId, AppRuntime.MainWindow);
                                foreach (ScheinDiagnosis scheinDiag in excludeDiags)
                                    cadList.Add(new Security.Wrapper.CodingAssistanceDiagnosis() { Code = scheinDiag.CustomDiagnosis.Diagnosis.FK6001, Sureness = ContainerTools.GetDisplayText(scheinDiag.FK6003, null), Localisation = ContainerTools.GetDisplayText(scheinDiag.FK6004, null) });
                            }

                            // The KVK linked to the Schein is preferred; the patient's default KVK
                            // is the fallback. With neither, the main health insurer is looked up
                            // with an empty IK.
                            KVK kvk = patient.GetKvkById(ivSchein.KvkId);
                            if (kvk == null)
                                kvk = patient.GetKvk();
                            CostCenter kvKTT = CostCenter.FindByID(ivSchein.SurgeryId);

                            CodingAssistanceRequest cReq = new CodingAssistanceRequest(cad, cadList);
                            cReq.MainHI = ivContract.GetMainHealthIkWithGroup(kvKTT, kvk != null ? kvk.IK : string.Empty, date);
                            cReq.KvRegion = ivContract.GetKVRegion(kvKTT);
                            cReq.Date = date;
                            codingAssistance = ivContract.GetCodingAssistance(cReq);
                        }
                        // The code and the dialog type are reset even when no contract was found,
                        // in which case codingAssistance stays null.
                        diagnosisCode = diagnosis.FK6001;
                        type = CodingAssistanceDialog.CodingAssistanceDialogType.SVDDiagnoses;
                    }
                }


                // The first lookup's result takes precedence; the contract's coding assistance is
                // used only when that list is null or empty.
                if (codingAssistanceDiagsCALLEZO != null && codingAssistanceDiagsCALLEZO.Length > 0)
                {
                    using (CodingAssistanceDialog cad = new CodingAssistanceDialog(diagnosis, codingAssistanceDiagsCALLEZO, ds, type))
                    {
                        cad.ShowDialog(AppRuntime.MainWindow);
                        // Whatever the dialog returns is appended, and the result is true even if
                        // the dialog's result list is empty.
                        returnList.AddRange(cad.Result);
                        result = true;
                    }
                }
                else if ((codingAssistance != null) && (codingAssistance.DiagnosesSelector != null) && codingAssistance.DiagnosesSelector.HasDiagnoses)
                {
                    // Here the dialog gets the contract's coding assistance, with the sureness
                    // passed as its enum name.
                    using (CodingAssistanceDialog cad = new CodingAssistanceDialog(diagnosis, ds.ToString(), codingAssistance))
                    {
                        cad.ShowDialog(AppRuntime.MainWindow);
                        returnList.AddRange(cad.Result);
                        result = true;
                    }
                }
                //Hausarztdiagnose
                else if (urgentDiags != null && urgentDiags.ChronicDiagnoses.Count > 0)
                {
                    using (CodingAssistanceDialog cad = new CodingAssistanceDialog(diagnosis, urgentDiags, ds))
                    {
                        cad.ShowDialog(AppRuntime.MainWindow);
                        returnList.AddRange(cad.Result);
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Ruft alle Vertragsspezifische Kodier-Funktionen
        /// </summary>
        internal static void DoContractDiagnosesChecksAfterSaving(Schein schein, Beo.PatientManagement.Patient patient, Diagnosis diagnosis, DiagnosticSureness ds, DateTime date, bool permanentDiagnosis, PatientRecordEntry pre)
        {
            // Runs contract-specific follow-ups after a diagnosis has been saved; without either
            // service nothing is done.
            IHausarztPlusService hService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IHausarztPlusService>();
            IUserManagementService lib = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>();
            if ((hService == null) || (lib == null))
                return;

            if ((schein is Beo.ScheinManagement.IvSchein) && schein.HasHZVContext)
            {
                IvSchein ivSchein = schein as IvSchein;
                // The contract is looked up by name only, unlike the coding-assistance path, which
                // also passes surgery and date.
                IntegratedCareContract ivContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(ivSchein.PatientParticipation.IdentifyingContractName);
                KVK kvk = patient.GetKvk();
                if (ivContract != null && kvk != null)
                {

                    // For an assured permanent diagnosis, the ABRD514 function is checked first
                    // and ABRD969 only when ABRD514 is not available; a non-empty result is shown
                    // to the user.
                    if (permanentDiagnosis && ds.Equals(DiagnosticSureness.Assured))
                    {
                        //VALRODEX-BW
                        string errorMsg = string.Empty;

                        if (ivContract.hasSoftwareFunction(schein.SurgeryId, "ABRD514"))
                            errorMsg = ivContract.IsUrgentDiagnosis(schein.SurgeryId, kvk.IK, "ABRD514", diagnosis.FK6001, date);
                        else if (ivContract.hasSoftwareFunction(schein.SurgeryId, "ABRD969"))
                            errorMsg = ivContract.IsUrgentDiagnosis(schein.SurgeryId, kvk.IK, "ABRD969", diagnosis.FK6001, date);

                        if (!string.IsNullOrEmpty(errorMsg))
                            MessageDialog.Show(null, errorMsg);
                    }

                    // Checked only for the Vorstellungsanlass sureness when the contract has
                    // ABRD887 for this surgery, IK and date.
                    if (ds.Equals(DiagnosticSureness.Vorstellungsanlass)
                        && ivContract.hasSoftwareFunction(schein.SurgeryId, "ABRD887", kvk.IK, date))
                    {
                        if (hService.CheckSuspectedDiagnosis(patient.PatientID, diagnosis.FK6001, date))
                        {
                            MessageDialog.Show(null, SR.DiagnosisCheck_CheckSuspectedDiagnosisABRD887);
                        }
                    }


                    // For an assured diagnosis the contract flags under FORM1386, an information
                    // dialog with a text box and four document entries is shown.
                    if (ivContract.hasSoftwareFunction(schein.SurgeryId, "FORM1386", kvk.IK, date)
                        && ivContract.IsVALRODEXSportsDiagnosis(schein.SurgeryId, kvk.IK, diagnosis.FK6001, date)
                        && ds.Equals(DiagnosticSureness.Assured))
                    {

                        InformationCodingDialogData dRequest = new InformationCodingDialogData();
                        dRequest.Contract = new GeneralContractInformation(ivContract);
                        dRequest.DialogTitle = SR.DiagnosisCheck_FORM13861_Caption;
                        dRequest.DialogType = InformationCodingDialogType.VALRODEXSportsFlyer;
                        dRequest.Entries.Add(new InformationCodingDataEntry() { ControlText = SR.DiagnosisCheck_FORM1386, ControlType = InformationCodingDialogControlType.TextBox });
                        dRequest.Entries.Add(new InformationCodingDataEntry() { ControlText = "VALRODEX-Sports Flyer", ControlType = InformationCodingDialogControlType.PDFInternal, FileName = "Flyer_VALRODEX_Sports" });
                        dRequest.Entries.Add(new InformationCodingDataEntry() { ControlText = "Antrag VALRODEX-Sports", ControlType = InformationCodingDialogControlType.PDFInternal, FileName = "Antrag_VALRODEX_Sports" });
                        dRequest.Entries.Add(new InformationCodingDataEntry() { ControlText = "VALRODEX-Sports Therapieeinrichtungen", ControlType = InformationCodingDialogControlType.PDFInternal, FileName = "VALRODEX_Sports_Therapieeinrichtungen" });
                        dRequest.Entries.Add(new InformationCodingDataEntry() { ControlText = "Dokumente Anlage 17", ControlType = InformationCodingDialogControlType.URLDirect, FileName = "https://www.medi-verbund.de/facharztvertraege/valrodex-bw-ixdalin-bkk-orthopaedie-chirurgie/" });
                        hService.ShowInformationCodingResult(dRequest);
                    }

                    // For a permanent diagnosis that the contract lists as a prevention
                    // prescription diagnosis, a form template is opened as a sub view; saving that
                    // form creates a PHR entry.
                    if (permanentDiagnosis
                        && ivContract.hasSoftwareFunction(schein.SurgeryId, "FORM1286", kvk.IK, date)
                        && ivContract.IsPreventionPrescriptionDiagnosis(schein.SurgeryId, kvk.IK, diagnosis.FK6001, date))
                    {
                        //Vordruck 12.86 anzeigen
                        string formularname = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.BKKIxdalinVAGPreventionPrescriptionFormular.UniqueName;
                        DateTime validFrom = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.BKKIxdalinVAGPreventionPrescriptionFormular.ValidFrom;
                        Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.IFormFactoryService factory = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.IFormFactoryService>();
                        Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.IClientForm oForm = factory.CreateForm(Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.From.TemplateIdentifiedBy(formularname, validFrom).WhenSavedCreatesPhrEntry().DisplayedAsSubView());
                        oForm.ShowView();
                    }

                    // The quick info is offered once per patient and FK6001: a stored boolean
                    // under that code suppresses it on later saves.
                    if (ds.Equals(DiagnosticSureness.Assured)
                        && ivContract.hasSoftwareFunction(schein.SurgeryId, "FORM813", kvk.IK, date))
                    {
                        Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(patient.PatientID,
                            Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath("/Patient/FORM813/"), false);
                        if (pc == null)
                        {
                            // A missing property container ends the method with an exception,
                            // because the once-only flag could not be read or stored.
                            throw new ArgumentNullException("property container");
                        }
                        if (!pc.GetBoolean(diagnosis.FK6001, false))
                        {
                            #region Quickinfo (Vordruck 8E.13)

                            string quickInfoFormularname = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.BKKIxdalinSchnellInfoPatientRev4.UniqueName;
                            DateTime quickInfoValidFrom = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.BKKIxdalinSchnellInfoPatientRev4.ValidFrom;
                            // A default quick-info form is chosen first; three contract-name cases
                            // replace it with other forms, and any other contract keeps the
                            // default.
                            switch (ivSchein.PatientParticipation.IdentifyingContractName)
                            {
                                case "BKK_BY_HZV":
                                    quickInfoFormularname = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.BKKBYSchnellInfoPatientRev4.UniqueName;
                                    quickInfoValidFrom = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.BKKBYSchnellInfoPatientRev4.ValidFrom;
                                    break;
                                case "BKK_VAG_BW":
                                case "VAG_FA_GASTRO_BW":
                                case "VAG_FA_KARDIO_BW":
                                    quickInfoFormularname = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.BKKVAGSchnellInfoPatientRev3.UniqueName;
                                    quickInfoValidFrom = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.BKKVAGSchnellInfoPatientRev3.ValidFrom;
                                    break;
                                case "BKK_VAG_HE":
                                    quickInfoFormularname = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.BKKVAGHESchnellInfoPatientRev1.UniqueName;
                                    quickInfoValidFrom = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.BKKVAGHESchnellInfoPatientRev1.ValidFrom;
                                    break;
                            }

                            // The patient's age on the diagnosis date is passed as a flag that is
                            // true from 70 years on, together with the fixed sureness "G".
                            if (hService.CheckDiagnosisQuickInfo(
                                ivContract, schein.SurgeryId, kvk.IK, quickInfoFormularname,
                                quickInfoValidFrom, date, diagnosis.FK6001, (patient.GetAgeAtSpecificDate(date) >= 70), "G"))
                            {

                                // The flag is stored only when the check reports true, so the
                                // quick info is offered again on the next save if it was not
                                // handled.
                                pc.SetBoolean(diagnosis.FK6001, true);
                                AppRuntime.PropertyService.SaveProperties(pc);
                            }

                            #endregion
                        }
                    }

                }

            }

            else if ((schein is AmbulanteBehandlung || schein is NotfallSchein || schein is BelegaerztlicheBehandlung)
                && lib.SelectedCareProvider != null && lib.GetSelectedCostCenter() != null)
            {
                // PREFILL FM1v0, F-BQ-4
                S3CRequest s3cReq = hService.PreFillS3CRequestObject(patient, new S3CPrefillParameters
                {
                    Context = S3CContext.BQ,
                    Function = "F-BQ-4",
                    CostCenterId = lib.GetSelectedCostCenter().ID,
                    CareProviderId = lib.SelectedCareProvider.ID,
                    ScheinId = schein.ScheinId,
                    Date = date,
                    FillDiagnoses = true,
                    FillCyphers = true
                });
                // This branch runs for ambulatory, emergency and BelegaerztlicheBehandlung Scheine
                // when a care provider and a cost center are selected. Nothing more happens if the
                // prefill returns null.
                if (s3cReq != null)
                {
                    s3cReq.IndicatorAge = patient.GetAgeAtSpecificDate(DateTime.Today); //immer das heutige Alter, falls jemand nachträglich eine Session Korona anlegen wollte
                    S3CResults results = s3cReq.Contract.CheckRuleForAge(s3cReq); // ABSAE479 , die Funktion SICHERHEIT_F12 wurde 383 hinterlegt, welche 479 beinhaltet, wir fragen daher die 479 Funktion ab

                    //mögliche Diagnose für S3C hinzufügen
                    s3cReq.IndicatorDiagnosis = new S3CDiagnosis(string.Empty, date, diagnosis.FK6001, ContainerTools.GetDisplayText(ds, null), string.Empty, permanentDiagnosis);

                    //falls mehrfach gleiches ICD und DATUM, dann ersten rauslöschen um unnötigen Absturz zu vermeiden
                    s3cReq.Diagnoses.RemoveAll(p => p.ICD == diagnosis.FK6001 && p.Date.Date == date.Date);

                    //nochmal diagnosen abfragen
                    S3CResults result = s3cReq.Contract.CheckRuleForDiagnosis(s3cReq);

                    //alle zusätzlichen Resultate ergänzen
                    if (result != null && result.Results != null && result.Results.Count > 0)
                    {
                        // The age check and the diagnosis check are merged. If the age check
                        // returned nothing, the diagnosis results are taken as they are.
                        if (results == null)
                            results = new S3CResults();

                        if (results.Results.Count == 0)
                        {
                            results.DialogTitle = result.DialogTitle;
                            results.Results.AddRange(result.Results);
                        }
                        else
                        {
                            // The start value is above any realistic priority, so the loop finds
                            // the lowest priority among the age results.
                            int maxPrio = 999999999;
                            foreach (S3CResult r in results.Results)
                                if (r.Priority < maxPrio)
                                    maxPrio = r.Priority;

                            // The diagnosis results are appended, and their title is used, only if
                            // one of them has a lower priority value than every age result. For
                            // example, with age priorities 3 and 5, a diagnosis result with 2 is
                            // added, but one with 4 is not.
                            if (result.Results.Exists(p => p.Priority < maxPrio))
                            {
                                results.Results.AddRange(result.Results);
                                results.DialogTitle = result.DialogTitle;
                            }
                        }
                    }
                    // The combined result dialog is shown only when at least one result remains.
                    if (results != null && results.Results != null && results.Results.Count > 0)
                    {
                        hService.ShowInformationCodingResult(results);
                    }
                }
            }
        }

        internal static bool CheckCodingRulesOfDiagnosis(long scheinId, DateTime date, string icdCode, DiagnosticSureness ds, SideLocalization sl)
        {
            // Returns true without checking when no cost center is selected or AKR is not active
            // for it.
            IUserManagementService lib = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>();
            CostCenterBase cb = lib.GetSelectedCostCenter();

            if (cb == null)
                return true;

            // Akomodativ, wird im AKG-Control überprüft...
            if (cb.AKR_Aktiv)
            {
                using (IDiagnosesService diaService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
                {
                    // Normale Regeln prüfen
                    ErrorMessage[] em = diaService.CheckCodingRulesOfDiagnosis(scheinId, date, icdCode, ds, sl);

                    // With messages present, the result of the message dialog decides whether to
                    // continue; an empty array counts as passed.
                    if (em.Length > 0)
                    {
                        return Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IDiagnosisService>().ShowCodingRuleMessage(new List<ErrorMessage>(em), icdCode, SR.RuleCheck_ContinueQuestion);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Maps the single letters G, Z, A and V to their sureness values. Any other input,
        /// including null or lowercase letters, gives DiagnosticSureness.None.
        /// </summary>
        internal static DiagnosticSureness ParseDiagnosticSureness(string ds)
        {
            DiagnosticSureness dsResult = DiagnosticSureness.None;
            switch (ds)
            {
                case "G":
                    dsResult = DiagnosticSureness.Assured;
                    break;
                case "Z":
                    dsResult = DiagnosticSureness.Zustand;
                    break;
                case "A":
                    dsResult = DiagnosticSureness.Ausschluss;
                    break;
                case "V":
                    dsResult = DiagnosticSureness.Vorstellungsanlass;
                    break;
                default:
                    dsResult = DiagnosticSureness.None;
                    break;

            }
            return dsResult;
        }
    }
}

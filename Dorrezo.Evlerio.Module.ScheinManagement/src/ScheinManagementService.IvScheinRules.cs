/*
 * Keeps integrated-care (IV) Scheine in step with a patient's participation in an IV contract. It
 * loads them through the legacy Schein service and inserts, updates, shortens, extends or deletes
 * them when a case is split, a participation is cancelled or reactivated, or a participation is
 * removed. Rule checking merges fatal audit results from the HausarztPlus service, a check for
 * remaining Leistungen and the Schein's own rule check into one deduplicated error list. Per-user
 * options are stored as booleans in a property container under one workstation path. Helper
 * services are looked up lazily and cached in fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;

using Dorrezo.Evlerio.Security;
using System.Linq;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Common;
using Dorrezo.Common.DataContainer;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// Service class implementing IScheinManagementService in ScheinManagement Module
    /// </summary>
    public partial class ScheinManagementService : IScheinManagementService
    {
        /// <summary>
        /// Loads the IV Scheine of one participation from the legacy service, which is disposed
        /// after the call. The result is copied into a new list, so callers can filter it with
        /// RemoveAll.
        /// </summary>
        public List<IvSchein> GetIvScheineOfPatientParticipation(PatientParticipation patientParticipation,
            bool withAccounted, IWin32Window owner, ScheinDataToLoad sdtl = ScheinDataToLoad.All)
        {
            using (var scheinService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
            {
                return new List<IvSchein>(scheinService.GetIvScheineOfPatientParticipation(patientParticipation, withAccounted, sdtl));
            }
        }

        public void GenerateIvScheineAfterFalltrennung(Patient patient, ICollection<Schein> scheine,
            Ktab? newKtab, IWin32Window owner)
        {
            // Fetched once before the loop because every new Schein needs a treatment contact
            // created through this service.
            var leService = ServiceManager.GetService<ILeistungsvergabeService>();
            foreach (var schein in scheine)
            {
                // Only IV Scheine are handled; other Schein types in the collection are skipped.
                if (schein is IvSchein)
                {
                    // Checks whether the contract of the participation is offered for the
                    // patient's current insurance IK at the Schein's surgery. If it is not, no new
                    // Schein is made and the participation is ended instead.
                    if (!World.Instance.IntegratedCareContracts.IsIkOf(schein.SurgeryId, ((IvSchein)schein).PatientParticipation.IdentifyingContractName, patient.KVK.IK))
                    {
                        //IV-Schein mit PP ohne enstprechenden IV-Kontrakt beim neuen IK mit ParticipationUntil = gestern beenden.
                        PatientParticipation patPart = ((IvSchein)schein).PatientParticipation;
                        // The participation ends yesterday, so it is no longer active today. For
                        // example, if today is the 10th, both the end date and the cancellation
                        // date become the 9th.
                        DateTime endDate = DateTime.Today.AddDays(-1);
                        // If the participation already ends on or before yesterday, it is left
                        // unchanged so that an earlier end date is never moved later.
                        if (patPart.ParticipationUntil.HasValue && patPart.ParticipationUntil.Value.Date <= (endDate.Date)) continue;
                        patPart.ParticipationUntil = endDate;
                        patPart.PatientCancellationDate = endDate;
                        patPart.ParticipationInfo = ParticipationInfoType.ClosedAutomatically;
                        HaService.UpdatePatientParticipation(patPart);
                        continue;
                    }
                    // Builds the follow-up Schein for the current quarter, carrying over the
                    // FK4121 to FK4123 fields, the participation and the swap and follow-up flags.
                    // The surgery is taken from the old Schein and the insurance card and patient
                    // from the patient passed in.
                    IvSchein ivSchein = new IvSchein();
                    ivSchein.CreationDate = DateTime.Now;
                    ivSchein.FK4101 = GetCurrentQuarter();
                    // A new Ktab replaces the old one only when one is passed; null keeps the old
                    // Schein's value.
                    ivSchein.FK4106 = (newKtab == null) ? schein.FK4106 : (Ktab)newKtab;
                    ivSchein.FK4121 = schein.FK4121;
                    ivSchein.FK4122 = schein.FK4122;
                    ivSchein.FK4123 = schein.FK4123;
                    ivSchein.KvkId = patient.KVK.KVKID;
                    ivSchein.PatientId = patient.PatientID;
                    ivSchein.PatientParticipation = ((IvSchein)schein).PatientParticipation;
                    ivSchein.CareProviderSwap = ((IvSchein)schein).CareProviderSwap;
                    ivSchein.FollowUpExamination = ((IvSchein)schein).FollowUpExamination;
                    ivSchein.SurgeryId = schein.SurgeryId;
                    ivSchein.ValidFrom = DateTime.Today;
                    // By default the Schein is valid from today to the last day of the current
                    // quarter. If the participation ends within this quarter, the Schein instead
                    // ends on that participation end date.
                    ivSchein.ValidUntil = GetLastDataOfQuarter(ivSchein.FK4101);
                    if (ivSchein.PatientParticipation.ParticipationUntil.HasValue &&
                        GetCurrentQuarter() == GetQuarter(ivSchein.PatientParticipation.ParticipationUntil.Value))
                    {
                        ivSchein.ValidUntil = ivSchein.PatientParticipation.ParticipationUntil.Value;
                    }

                    // The Schein is inserted first because the treatment contact is created on the
                    // inserted Schein.
                    InsertSchein(ivSchein, owner);
                    //neuen BKont erstellen.
                    leService.CreateNewBehandlungsKontaktOnSchein(ivSchein);
                }
            }
        }

        /// <summary>
        /// Looks up the insurance holder by Schein id through the legacy service, which is disposed
        /// after the single call.
        /// </summary>
        public InsuranceHolder GetInsuranceHolderOfSchein(long scheinId, IWin32Window owner)
        {
            using (var scheinService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
            {
                return scheinService.GetInsuranceHolder(scheinId);
            }
        }

        /// <summary>
        /// This setter and the getter below must use the same container path and key
        /// "HAEbmRuleCheckOption", or a saved value would not be read back. SaveProperties persists
        /// the change.
        /// </summary>
        public void SetIvEbmRuleCheckOptionForUser(User user, bool option)
        {
            var pc = AppRuntime.PropertyService.GetPropertyContainer(user.ID, UncPathHelper.BuildDbsWorkstationUncPath(@"/System/ScheinManagement/"), false);
            pc.SetBoolean("HAEbmRuleCheckOption", option);
            AppRuntime.PropertyService.SaveProperties(pc);
        }

        /// <summary>
        /// Passes true as the default argument, so a user with no stored value sees the check as
        /// enabled.
        /// </summary>
        public bool GetIvEbmRuleCheckOptionOfUser(User user)
        {
            var pc = AppRuntime.PropertyService.GetPropertyContainer(user.ID, UncPathHelper.BuildDbsWorkstationUncPath(@"/System/ScheinManagement/"), false);
            return pc.GetBoolean("HAEbmRuleCheckOption", true);
        }

        /// <summary>
        /// Liest den checkbox-status für automatisches Schein-Schließen von den properties, die dem
        /// markierten Benutzer zugeordnet sind.
        /// Diese Option steuert alle HÄVG Scheine indem sie die Checkbox sichtbar macht.
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public bool GetScheinAutoClosingVisibilityForUser(User user)
        {
            // Uses the same path as the EBM option but a separate key. The default argument is
            // true, so the checkbox is visible until a user turns it off.
            var pc = AppRuntime.PropertyService.GetPropertyContainer(user.ID, UncPathHelper.BuildDbsWorkstationUncPath(@"/System/ScheinManagement/"), false);
            return pc.GetBoolean("HAScheinAutoClosingCheckOption", true);
        }

        /// <summary>
        /// Steuert die Sichtbarkeit der Checkbox für automatisches Schein-Schließen.
        /// Diese Option steuert alle HÄVG Scheine indem sie die Checkbox sichtbar macht.
        /// </summary>
        /// <param name="user"></param>
        /// <param name="option"></param>
        public void SetScheinAutoClosingVisibilityForUser(User user, bool option)
        {
            // Writes to the same key the getter reads, then saves the container so the choice
            // persists.
            var pc = AppRuntime.PropertyService.GetPropertyContainer(user.ID, UncPathHelper.BuildDbsWorkstationUncPath(@"/System/ScheinManagement/"), false);
            pc.SetBoolean("HAScheinAutoClosingCheckOption", option);
            AppRuntime.PropertyService.SaveProperties(pc);
        }

        /// <summary>
        /// Maps each listed Ktab value to its two-digit code as a string, from "00" to "09". Any
        /// other value gives null, so callers must handle a missing code.
        /// </summary>
        public string KtabToString(Ktab ktab)
        {
            switch (ktab)
            {
                case Ktab.Primary:
                    return "00";
                case Ktab.Sozialversicherungsabkommen:
                    return "01";
                case Ktab.Ersatzkasse:
                    return "02";
                case Ktab.Zusatzkasse:
                    return "03";
                case Ktab.BG:
                    return "04";
                case Ktab.ErsBG:
                    return "05";
                case Ktab.andereBG:
                    return "06";
                case Ktab.Sozialhilfetraeger:
                    return "07";
                case Ktab.Asylbewerberleistungsgesetz:
                    return "08";
                case Ktab.Landespolizei:
                    return "09";
                default:
                    return null;
            }
        }

        public void BlockIvScheinAfterPatientParticipationCancellation(PatientParticipation patientParticipation, DateTime cancellationDate, IWin32Window owner)
        {
            // Acts only when the cancellation falls in the current quarter. Scheine of earlier
            // quarters are never changed here.
            if (GetCurrentQuarter() != GetQuarter(cancellationDate)) return;

            List<IvSchein> scheine = GetIvScheineOfPatientParticipation(patientParticipation, owner, ScheinDataToLoad.All);
            // Keeps only the Scheine of the current quarter, so older Scheine of the same
            // participation keep their validity.
            scheine.RemoveAll(item => item.FK4101 != GetCurrentQuarter());

            if (scheine.Count == 0) return;

            foreach (IvSchein schein in scheine)
            {
                // Shortens each remaining Schein so it ends on the cancellation date.
                // ReactivateIvScheinAfterPatientParticipationCancellation finds these Scheine
                // again by this exact value.
                schein.ValidUntil = cancellationDate;
                UpdateSchein(schein);
            }
        }

        /// <summary>
        /// Deletes every IV Schein of the participation and returns the ids of all deleted Scheine
        /// in load order. The list is empty when the participation has none.
        /// </summary>
        public List<long> DeleteIvScheinAfterPatientParticipationDeletion(PatientParticipation patientParticipation,
            IWin32Window owner)
        {
            List<long> nonAccountedScheinIds = new List<long>();
            List<IvSchein> scheine = GetIvScheineOfPatientParticipation(patientParticipation, owner, ScheinDataToLoad.All);

            if (scheine.Count == 0) return nonAccountedScheinIds;

            foreach (IvSchein schein in scheine)
            {
                // The id is recorded before the delete, so it is in the returned list even if
                // DeleteSchein then throws.
                nonAccountedScheinIds.Add(schein.ScheinId);
                DeleteSchein(schein.ScheinId, owner);
            }

            return nonAccountedScheinIds;
        }

        /// <summary>
        /// Reverses the blocking step: each Schein whose ValidUntil equals the given date gets the
        /// last day of its own quarter again. The date must match the value used when blocking,
        /// because the comparison is an exact DateTime equality.
        /// </summary>
        public void ReactivateIvScheinAfterPatientParticipationCancellation(PatientParticipation patientParticipation, DateTime cancellationDate, IWin32Window owner)
        {
            List<IvSchein> scheine = GetIvScheineOfPatientParticipation(patientParticipation, owner, ScheinDataToLoad.All);
            foreach (IvSchein schein in scheine)
            {
                if (schein.ValidUntil == cancellationDate)
                {
                    schein.ValidUntil = GetLastDataOfQuarter(schein.FK4101);
                    UpdateSchein(schein);
                    continue;
                }
            }
        }


        public List<ErrorMessage> CheckCompleteRulesOfIvSchein(IvSchein schein, IList<AuditResultLog> auditResultLogs,
            List<Leistung> leistungen, IWin32Window owner)
        {
            // The Leistung service is required even when Leistungen are passed in, so a missing
            // service always throws.
            ILeistungsvergabeService leService = ServiceManager.GetService<ILeistungsvergabeService>();
            if (leService == null) throw new Exception("lei service not found.");

            List<ErrorMessage> errorMessages = new List<ErrorMessage>();

            // When the caller passes null or an empty list, the Leistungen are loaded for the
            // Schein. If the caller passes a list, that same list is filtered further down.
            if (leistungen == null || leistungen.Count == 0)
            {
                leistungen = new List<Leistung>(leService.GetLeistungByScheinId(schein.ScheinId, owner));
            }

            Leistung[] leistungArray;
            if (leistungen.Count == 0)
            {
                leistungArray = new[]
                {
                    new Leistung
                    {
                        ScheinId = schein.ScheinId,
                        Date = schein.CreationDate,
                        IsWeldelor = true,
                        FK5001 = "empty"
                    }
                };
            }
            else
            {
                leistungArray = leistungen.ToArray();
            }

            List<string> errorMessagesArr = new List<string>();



            if (HaService != null)
            {
                IList<AuditResultLog> auditLogs;
                // Audit logs supplied by the caller are reused. Otherwise the audit is run now for
                // accounting, with the main window as owner.
                if (auditResultLogs == null || auditResultLogs.Count == 0)
                {
                    auditLogs = HaService.ProcessScheinAudit(schein, AccountingType.Accounting, AppRuntime.MainWindow);
                }
                else
                {
                    auditLogs = auditResultLogs;
                }

                foreach (AuditResultLog auditResultLog in auditLogs)
                {
                    if (auditResultLog.HasErrors)
                    {
                        foreach (AuditResult auditResult in auditResultLog.AuditResults)
                        {
                            // Only fatal audit results count. Each distinct error text is taken
                            // once, however many logs or results repeat it.
                            if (auditResult.ErrorType == AuditErrorType.Fatal)
                            {
                                if (!errorMessagesArr.Contains(auditResult.ErrorText)) errorMessagesArr.Add(auditResult.ErrorText);
                            }
                        }
                    }
                }
            }

            foreach (string errorMessage in errorMessagesArr)
            {
                // Every audit message becomes an Error with zero for both numeric fields. This
                // matters for the duplicate check against the Schein's own rules further down.
                errorMessages.Add(new ErrorMessage(0, ErrorSeverity.Error, 0, errorMessage));
            }

            // Walks backwards so that RemoveAt does not shift entries that have not been visited
            // yet. Only Leistungen flagged IsWeldelor remain.
            for (int i = leistungen.Count - 1; i >= 0; i--)
            {
                if (!leistungen[i].IsWeldelor)
                {
                    leistungen.RemoveAt(i);
                    continue;
                }
            }

            // Reports an error when no IsWeldelor Leistung is left. This includes a Schein with no
            // Leistungen at all: for it the loaded list is empty and stays empty.
            if (leistungen.Count == 0)
            {
                errorMessages.Add(new ErrorMessage(0, ErrorSeverity.Error, 0, SR.RuleCheckNoLeistungen));
            }

            // Adds the Schein's own rule errors unless one with the same text and severity is
            // already present. For example, an Error whose text matches a fatal audit message
            // appears only once.
            foreach (ErrorMessage error in schein.CheckRules(null, 0, 0))
            {
                ErrorMessage temp = errorMessages.Find(x => x.Message.Equals(error.Message) && x.Serverity.Equals(error.Serverity));
                if (temp == null)
                {
                    errorMessages.Add(error);
                }
            }

            return errorMessages;
        }

        /// <summary>
        /// Overload that loads the Leistungen itself.
        /// </summary>
        public List<ErrorMessage> CheckCompleteRulesOfIvSchein(IvSchein schein, IList<AuditResultLog> auditResultLogs, IWin32Window owner)
        {
            return CheckCompleteRulesOfIvSchein(schein, auditResultLogs, null, owner);
        }

        /// <summary>
        /// Overload that also runs the audit itself.
        /// </summary>
        public List<ErrorMessage> CheckCompleteRulesOfIvSchein(IvSchein schein, IWin32Window owner)
        {
            return CheckCompleteRulesOfIvSchein(schein, null, owner);
        }

        /// <summary>
        /// Starts the rule check as a task bound to the receiving control. The callback gets the
        /// result through ScheinRuleCheckCompletedEventArgs. The service access object is created
        /// with the receiver and disposed once the task has been started.
        /// </summary>
        public void CheckCompleteRulesOfIvScheinAsync(IvSchein schein, Control receiver, EventHandler<ScheinRuleCheckCompletedEventArgs> callback)
        {
            using (ServiceAccess<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.ScheinManagementServiceProxy> service = new ServiceAccess<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.ScheinManagementServiceProxy>(receiver))
            {
                IvRuleCheckTask task = new IvRuleCheckTask(receiver, callback);
                task.CheckCompleteRulesOfIvSchein(service.Service, schein);
            }
        }

        public bool IsValidHeavgIk(ICollection<Schein> scheine, KVK newKvk)
        {
            // Without the HausarztPlus license the IK is always accepted.
            if (!AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.HausarztPlus)) return true;
            List<Schein> nonEmptyScheins = new List<Schein>(scheine);
            // Only IV Scheine whose ValidFrom is today trigger the check. If there are none, the
            // new card is accepted.
            nonEmptyScheins.RemoveAll(item => !(item is IvSchein) || item.ValidFrom.Date != DateTime.Now.Date);
            if (nonEmptyScheins.Count == 0) return true;

            bool ikisValid = true;

            // Goes through every IV Schein in the original collection and stops at the first one
            // whose contract is not offered for the new card's IK.
            foreach (Schein schein in scheine)
            {
                if (schein is IvSchein)
                {
                    if (!World.Instance.IntegratedCareContracts.IsIkOf(schein.SurgeryId, ((IvSchein)schein).PatientParticipation.IdentifyingContractName, newKvk.IK))
                    {
                        ikisValid = false;
                        break;
                    }
                }
            }

            return ikisValid;
        }

        /// <summary>
        /// Sets the out Schein only when exactly one IV Schein of this quarter matches the cost
        /// center. In every other state it stays null.
        /// </summary>
        public HaScheinState GetHaScheinState(long patientId, long costCenterId, IWin32Window owner, out Schein schein)
        {
            schein = null;
            // A patient with no current participation at this cost center is NotParticipating,
            // whatever Scheine exist.
            var patParticipations = HaService.GetCurrentPatientParticipations(patientId, costCenterId);
            if (patParticipations == null || patParticipations.Count == 0)
                return HaScheinState.NotParticipating;

            // Loads this quarter's IV Scheine with the true flag passed, then keeps only those at
            // the given cost center.
            var ivScheins = GetIvScheineOfPatientAndQuarter(patientId, DateTime.Today, true, owner,
                                                                        ScheinDataToLoad.Account);
            ivScheins.RemoveAll(item => item.SurgeryId != costCenterId);

            if (ivScheins.Count == 0)
                return HaScheinState.NoSchein;

            // Exactly one Schein gives Accounted or OpenAvailable. Two or more give
            // MultipleOpenAvailable, even if some of them are accounted.
            if (ivScheins.Count == 1)
            {
                schein = ivScheins[0];
                if (ivScheins[0].Accounted)
                {
                    return HaScheinState.Accounted;
                }

                return HaScheinState.OpenAvailable;
            }

            return HaScheinState.MultipleOpenAvailable;
        }

        public bool OpenCreateScheinSelection(Patient patient, AccountingMode mode, IWin32Window owner)
        {
            // The dialog opens in IV mode only. With the Hausarztmodellverwaltung license it opens
            // directly. Without it, the ScheinAccounting license is needed and the user must
            // answer Yes to the advice. Because of short-circuit evaluation, the question is asked
            // only when both license checks and the mode already match.
            if ((!AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.HausarztModellverwaltung)
                && AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.ScheinAccounting)
                && mode == AccountingMode.IV && MessageDialog.YesNo(owner as Control, SR.NoHaScheinAdvice) == DialogResult.Yes)
                || (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.HausarztModellverwaltung)
                    && mode == AccountingMode.IV))
            {
                //load insurance card for current quarter
                var ktabs = PmService.GetKvkForQuarter(
                    patient.PatientID, DateTime.Now, true, owner);

                // The dialog gets the patient's insurance cards for the current quarter and is
                // disposed after use. If it reports it cannot open, nothing is shown and false is
                // returned.
                using (ScheinSelectionDialog sSelectionLannetor = new ScheinSelectionDialog(patient, ktabs, mode))
                {
                    if (sSelectionLannetor.CanOpen)
                    {
                        return sSelectionLannetor.ShowDialog(owner) == DialogResult.OK;
                    }
                }
            }

            return false;
        }

        public bool DeactivateClosedSchein(Schein schein, bool withDemand, IWin32Window owner)
        {
            // When asked, only a No answer cancels. Without withDemand the Schein is always
            // deactivated.
            if (withDemand && MessageDialog.YesNo(owner as Control, SR.DeactivateIvScheinDemand) == DialogResult.No)
                return false;

            schein.Accounted = true;
            // IV Scheine keep the full time of deactivation; other Scheine get today's date with
            // no time.
            schein.AccountedDate = schein is IvSchein ? DateTime.Now : DateTime.Today;
            UpdateSchein(schein);

            return true;
        }

        public string ScheinManagementSubViewCaption
        {
            get { return SR.ScheinManagementCaption; }
        }

        /// <summary>
        /// This property and the three below look up their service on first use and cache it in a
        /// field. If the lookup returns null, it is tried again on the next access.
        /// </summary>
        public IPatientRecordService PhrService
        {
            get
            {
                if (_PhrService == null)
                    _PhrService = ServiceManager.GetService<IPatientRecordService>();
                return _PhrService;
            }
        }
        public IPatientManagementService PmService
        {
            get
            {
                if (_PmService == null)
                    _PmService = ServiceManager.GetService<IPatientManagementService>();
                return _PmService;
            }
        }
        public IHausarztPlusService HaService
        {
            get
            {
                if (_HaService == null)
                    _HaService = ServiceManager.GetService<IHausarztPlusService>();
                return _HaService;
            }
        }
        public IUserManagementService UmService
        {
            get
            {
                if (_UmService == null)
                    _UmService = ServiceManager.GetService<IUserManagementService>();
                return _UmService;
            }
        }

        public Schein GetValidScheinForCurrentQuarter()
        {
            // Uses the current Schein if it belongs to the current quarter. Otherwise it takes the
            // most recently created non-accounted Schein of the current patient's quarter, or null
            // if there is no patient or no such Schein.
            if (CurrentSchein != null && new QuarterComparer().Compare(CurrentSchein.FK4101, GetCurrentQuarter()) == 0)
            {
                return CurrentSchein;
            }
            else
            {
                if (PhrService.CurrentPatient == null) return null;
                List<Schein> scheine = GetNonAccountedScheineForQuarter(PhrService.CurrentPatient.PatientID
                    , DateTime.Now, AppRuntime.MainWindow);

                if (scheine.Count == 0) return null;

                // Sorts by creation date in descending order, so index 0 is the newest.
                scheine.Sort(delegate (Schein s1, Schein s2)
                {
                    return s2.CreationDate.CompareTo(s1.CreationDate);
                });
                return scheine[0];
            }
        }

        public string GetCurrentSktZusatzangaben()
        {
            // The current Schein wins only if it belongs to this quarter, has PrintSkt set and has
            // a non-empty FK4124. Otherwise the search falls back to the patient's non-accounted
            // Scheine.
            if (CurrentSchein != null && new QuarterComparer().Compare(CurrentSchein.FK4101, GetCurrentQuarter()) == 0)
            {
                if (CurrentSchein.PrintSkt && !string.IsNullOrEmpty(CurrentSchein.FK4124))
                    return CurrentSchein.FK4124;
            }

            if (PhrService.CurrentPatient == null) return string.Empty;

            var list = GetNonAccountedScheineForQuarter(PhrService.CurrentPatient.PatientID, DateTime.Now, AppRuntime.MainWindow);
            // Drops Scheine that would not print the SKT or have no FK4124 text, then returns the
            // text of the newest remaining one, or an empty string.
            list.RemoveAll(schein => (schein.PrintSkt == false || string.IsNullOrEmpty(schein.FK4124)));

            if (list.Count == 0) return string.Empty;

            list.Sort(delegate (Schein s1, Schein s2) { return s2.CreationDate.CompareTo(s1.CreationDate); });
            return list[0].FK4124;
        }

        /// <summary>
        /// Checks if a DMP Erstattung Schein is accounted already.
        /// If so then the user will be asked if he changes it to unaccounted
        /// </summary>
        /// <param name="patient">Patient to check for</param>
        /// <param name="owner">Dialog owner for scheine loading</param>
        /// <param name="accountedExists">Returns value, if a accounted DMP Erstattung Schein exists,
        /// independent if user wanted to change it.</param>
        /// <returns>The changed Schein or null, when nothing changed (user doesn't want to change it or</returns>
        public Schein CheckAccountedDmpKostenerstattung(Patient patient, IWin32Window owner, out bool accountedExists)
        {
            accountedExists = false;
            // Only refund patients with a selected cost center are checked. In both other cases
            // accountedExists stays false and null is returned.
            if (!patient.IsRefund) return null;
            if (UmService.GetSelectedCostCenter() == null) return null;
            var scheine = GetScheineByPatientID(patient.PatientID, false, ScheinDataToLoad.All);

            // The conditional removes every Schein except those that are of the
            // DmpKostenerstattung type, belong to the selected cost center, are in the current
            // quarter and are already accounted.
            scheine.RemoveAll(item =>
                item.ScheinType == ScheinType.DmpKostenerstattung && item.SurgeryId == UmService.GetSelectedCostCenter().ID &&
                  new QuarterComparer().Compare(item.FK4101, GetCurrentQuarter()) == 0
                    ? !item.Accounted
                    : true);

            //Wenn Kostenerstattung nur für DMP
            if (scheine.Count > 0)
            {
                accountedExists = true;
                // The quarter is shown with a slash inserted after its first character. No is the
                // default button, so the Schein is reopened only on an explicit Yes.
                if (MessageDialog.YesNo(owner as Control, string.Format(SR.ScheinSelectionDialog_DeactivatedDmpScheinExists, GetCurrentQuarter().ToString().Insert(1, @"/")), MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Only the first matching Schein is reopened, even if several accounted ones
                    // exist. Clearing AccountedDate undoes what DeactivateClosedSchein sets.
                    scheine[0].Accounted = false;
                    scheine[0].AccountedDate = null;
                    UpdateSchein(scheine[0]);
                    return scheine[0];
                }
            }

            return null;
        }

        public void RemovePatientFromScheinList(long patientId)
        {
            // Removes the patient's entry from the combo box's Schein source lookup, which is
            // keyed by patient id.
            ScheinSelectionComboBox.ScheinSources.Remove(patientId);
        }
    }
}

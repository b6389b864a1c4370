/*
 * Partial part of the contract subview with helpers that filter the view's participation, denied
 * and cancelled contract lists by contract name, status and care provider. CheckSignature uses
 * those filters in a fixed order of precedence to choose one status text for the message field. It
 * records the lock state of that field in lastMFStatus. Other helpers record a patient's agreement
 * through a participation manager and storage and dissolve matching patient cases.
 * CheckVertragsteilnahme matches active participations against the current role's patient cases
 * and stores the date it used in _validParticipationDate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.FormRecognition;
using Dorrezo.Evlerio.Module.Patient.HausarztPlus;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.S3C;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.Printing.Contract;
using Dorrezo.Evlerio.Win;
using Dorrezo.Fxr;

namespace Dorrezo.Evlerio.Module.Patient
{
	/// <summary> Die Merkblätter und Einverständniserklärungen in der Patientenakte </summary>
	public partial class ContractView : SubView
	{
        /// <summary>
        /// Keeps only the participations whose time segment is not in range, and uses the first of
        /// them as the segment for dissolving cases. The caller's list is not changed, because the
        /// filtered list is a new list assigned to the parameter. With no such participation the
        /// method returns and dissolves nothing.
        /// </summary>
        private void GetCareprovidersForRemoveConsentCaseId(S3CPatient patient, IList<CareProviderParticipation> careProviderList)
        {
            careProviderList = new List<CareProviderParticipation>(careProviderList).FindAll(cpp => !cpp.TimeSegment.IsInRange());
            if (null == careProviderList || 0 == careProviderList.Count || null == careProviderList[0])
                return;

            // Only the first remaining participation is used, and its segment id must be a valid
            // GUID string or the Guid constructor throws. The cases passed on are inpatient cases
            // with no end date whose case number contains the literal text shown.
            DisolvePatientCases(patient.DBase, new Guid(careProviderList[0].ParticipationSegmentId), patient.CaseList.FindAll(x => ((PatientcaseID)x.PatientcaseID).PatientcaseNumber.Contains("/2015/BKH") && ((PatientcaseID)((Dorrezo.Evlerio.Security.Wrapper.Case)x).PatientcaseID).PatientcaseEndDate.IsUnspecified() && ((PatientcaseID)x.PatientcaseID).Healthcare.Equals(HealthCareType.Inpatient)));
        }

        /// <summary>
        /// Builds a participation manager and a storage, records the patient's agreement for the
        /// given care providers, and stamps the execute date and comment on the special
        /// consultation and prerequisite objects. It then sends the data, refreshes the view and
        /// sets the document view to passive edit.
        /// </summary>
        private void GetCareprovidersForContractparticipationConfirming(
           S3CPatient patient,
           S3CDoctor doctor,
           DateTime? finalExecuteDate,
           string comment,
           IList<CareProviderParticipation> careProviderList)
        {
             // This default storage is always replaced below, by the SQL storage or by the lookup
             // by contract name.
             ParticipationManagerStorage participationManagero = new ParticipationManagerStorage();
            ParticipationManagerConfig participationManager = new ParticipationManagerConfig();
            // The agreement is keyed by the GUID of a clone of the current document view.
            participationManager.ReferenceKey = DocumentView.Clone().DocumentGuid;

            ((ParticipationManager)participationManager).CareProviderUserdataGuid = null == base.EvlerioClient.Session.CurrentRole ? ((BaseInformation)doctor).Id : EvlerioClient.Session.CurrentRole.User.DataSetGuid;

            // useContractNameStorage picks the storage. The SQL storage is used when AllowParticipationBySQL is set;
            // otherwise the storage looks participations up by contract name.
            bool useContractNameStorage = true;
            if (base.AllowParticipationBySQL)
            {
                // The patient's FHIR id is set only when a patient is given, so with a null
                // patient the storage has none.
                ParticipationManagerStorageSql getBySQL = new ParticipationManagerStorageSql(base.Document);
                if (patient != null)
                    ((ParticipationManagerStorage)getBySQL).PatientFhirId = patient.FhirID;

                // Only the SQL storage gets the current folder; the storage by contract name does
                // not.
                participationManagero = ((ParticipationManagerStorage)getBySQL);
                participationManagero.CurrentFolder = base.DocumentExFolder;
                useContractNameStorage = false;
            }
            if (useContractNameStorage)
            {
                ParticipationManagerStorage getByContractName = new ParticipationManagerStorageByContractName(base.Document);
                if (patient != null)
                    ((ParticipationManagerStorage)getByContractName).PatientFhirId = patient.FhirID;
                participationManagero = ((ParticipationManagerStorage)getByContractName);
            }


            // With a null patient no agreement is recorded, but SendData, UpdateView and passive
            // edit still run.
            if (patient != null)
            {
                // The wait cursor covers the agreement and the confirmation request, and it is
                // disposed on every return inside this block.
                using(new HMWaitCursor(null))
                {
                    ((ParticipationManager)participationManager).AgreePatient(base.EvlerioClient.Session, careProviderList, (IList<CareProviderParticipation>) new List<CareProviderParticipation>(), (PatientParticipationStorage)participationManagero, base.DocumentEx.DataInputBag);

                    // The care provider list is also passed to the current contract's confirmation
                    // request, next to the current care provider, patient and doctor.
                    if (this.ActualContract != null)
                        this.ActualContract.RequestConfirmationBySGAlgISandTherapyAdherence(this.ActualCareProvider, patient, doctor, null, careProviderList);

                    // Returning here, or at the prerequisite check below, leaves the method before
                    // SendData, UpdateView and passive edit run.
                    if (this._specCons == null)
                        return;

                    this._specCons.DateExecute = finalExecuteDate;
                    this._specCons.Comment = comment;

                    if (this._participationPrerequisitesCareprovider == null)
                        return;

                    this._participationPrerequisitesCareprovider.DateExecute = finalExecuteDate;
                    this._participationPrerequisitesCareprovider.Comment = comment;
                }
            }

            // Reached only when the patient is null or both the special consultation and the
            // prerequisite object exist.
            SendData();
            UpdateView();
            base.DocumentView.PassivEdit = true;
        }

/// <summary>
/// Gets all denied careproviders whtin this contract for confirming
/// </summary>
/// <param name="icc">the contract</param>
/// <returns>list of matching contracts</returns>
private List<DeniedContract> GetDeniedCareprovidersForConfirming(IntegratedCareContract icc)
        {
             // The first filter keeps normal participations of this contract. The second keeps the
             // open denials that started today or earlier and belong to the view's care provider.
             // For example, a denial registered for tomorrow or one that has a deregistration date
             // is dropped.
             List<DeniedContract> dcList =
                _deniedContracts.FindAll(delegate(DeniedContract p) { return p.TypeOfParticipation.Equals(ParticipationType.Normal) && p.IdentifyingContractName.Equals( icc.IdentifyingName); });

             // The static Equals treats two null care provider ids as equal, so a denial without a
             // provider matches a view without one.
             return (List<DeniedContract>)dcList.FindAll(delegate(DeniedContract p) { return p.DateOfDeregistration == null && p.DateOfRegistration <= DateTime.Today && Equals(CareProviderId, p.CareProviderId); });
        }

/// <summary>
/// Gets all patient participations for the given contract
/// </summary>
/// <param name="icc">The contract</param>
/// <returns>List of matching contracts</returns>
private List<PatientParticipationDisplay> GetPatientParticipationsForConfirming(IntegratedCareContract icc)
        {
            // Only active or signed participations of this contract count; other statuses are
            // ignored.
            List<PatientParticipationDisplay> ppdList =
                _patientParticipation.FindAll(delegate(PatientParticipationDisplay p) { return (p.ValidityStatus == ParticipationStatus.Active || p.ValidityStatus == ParticipationStatus.Signed) && p.IdentifyingContractName.Equals(icc.IdentifyingName); });
            
            // Narrows the list to the view's care provider. This provider filter is what separates
            // this method from the billing variant below.
            return ppdList.FindAll(delegate(PatientParticipationDisplay p) { return Equals(CareProviderId, p.CareProviderId); });

            }

/// <summary>
/// Gets all denied careproviders for the given contract
/// </summary>
/// <param name="icc">The contract</param>
/// <returns>List of matching contracts</returns>
private List<DeniedContract> GetDeniedCareProvidersForAbrechnung(IntegratedCareContract icc)
        {
            // Same filter as the first step of GetDeniedCareprovidersForConfirming, with no date
            // or provider check.
            return _deniedContracts.FindAll(delegate(DeniedContract p) { return p.TypeOfParticipation.Equals(ParticipationType.Normal) && p.IdentifyingContractName.Equals(icc.IdentifyingName); });
        }

/// <summary>
        /// Gets all patient participations for the given contract
        /// </summary>
        /// <param name="icc">The contract</param>
        /// <returns>List of matching contracts</returns>
        private List<PatientParticipationDisplay> GetPatientParticipationsForAbrechnung(IntegratedCareContract icc)
        {
            // Unlike the confirming variant, the list is not narrowed to the current care
            // provider.
            List<PatientParticipationDisplay> ppdList =
                _patientParticipation.FindAll(delegate(PatientParticipationDisplay p) { return (p.ValidityStatus == ParticipationStatus.Active || p.ValidityStatus == ParticipationStatus.Signed) && p.IdentifyingContractName.Equals(icc.IdentifyingName); });

            return ppdList;
        }

        /// <summary>
        /// Gets all denied careproviders for the given contract
        /// </summary>
        /// <param name="icc">The contract</param>
        /// <returns>List of matching contracts</returns>
        private List<DeniedContract> GetDeniedCareprovidersForParticipationPrerequisitesCareprovider(IntegratedCareContract icc)
        {
            // Filters by participation type and contract name only; dates and provider are not
            // checked.
            return _deniedContracts.FindAll(delegate(DeniedContract p) { return p.TypeOfParticipation.Equals(ParticipationType.Normal) && p.IdentifyingContractName.Equals(icc.IdentifyingName); });
        }

        /// <summary>
        /// Gets all patient participations for the given contract
        /// </summary> 
        /// <param name="icc">The contract</param>
        /// <returns>List of matching contracts</returns>
        private List<PatientParticipationDisplay> GetPatientParticipationsForParticipationPrerequisitesCareprovider(IntegratedCareContract icc)
        {
            // No status filter is applied, so participations of this contract in any status are
            // returned.
            return _patientParticipation.FindAll(delegate(PatientParticipationDisplay p) { return p.IdentifyingContractName.Equals(icc.IdentifyingName); });
        }

        /// <summary>
        /// Gets all patient participations for the participation prerequisites of the given contract
        /// </summary>
        /// <param name="icc">The contract</param>
        /// <returns>List of matching contracts</returns>
        private List<PatientParticipationDisplay> GetPatientParticipationsForParticipationPrerequisites(IntegratedCareContract icc)
        {
            // Matches the participation's contract name against the contract's
            // ParticipationPrerequisites value rather than its own name, so it returns
            // participations in the prerequisite contract.
            return _patientParticipation.FindAll(delegate(PatientParticipationDisplay p) { return p.IdentifyingContractName.Equals(icc.ParticipationPrerequisites); });
        }

/// <summary>
        /// Gets all cancelled contracts for the given contract and the current patient
        /// </summary>
        /// <param name="dcc">The contract</param>
        /// <returns>All cancl. contracst</returns>
        private List<CancelledContract> GetCancelledCareproviders(DocumentContractContainer dcc)
        {
            // A missing list, container or sign contract name yields an empty list rather than
            // null, so callers can check Count directly.
            if (null == _cancelledContracts || null == dcc)
                return new List<CancelledContract>();

            String contractName = dcc.SignContractName;
            if (null == contractName || String.Empty == contractName)
                return new List<CancelledContract>();

            // Both bounds are inclusive: a container starting exactly on ValidTo still matches its
            // cancellation.
            return _cancelledContracts.FindAll(delegate(CancelledContract p) { return dcc.FromDate >= p.ValidFrom && dcc.FromDate <= p.ValidTo && p.IdentifyingContractName.Equals(contractName); });
        }
        /// <summary>
        /// Prüft, ob etwas unterschrieben werden muss
        /// </summary>
        /// <param name="setMessage">Soll auf der Oberfläche ein Hinweis gesetzt werden?</param>
        private Boolean CheckSignature(Boolean setMessage)
        {
            // Returns true only when a SetMessage call in one of the branches below returns true.
            // The branches are tried in order: confirming participations, specialist individual
            // requests, prerequisite participations, care provider prerequisites and denials. The
            // first that applies sets the message.
            IntegratedCareContract icc = ActualContract;
            if (null == icc)
                return false;

            SubView_MessageField messageField = SubView_MessageField;

            if (null == messageField)
                return false;

            List<PatientParticipationDisplay> ppd = GetPatientParticipationsForConfirming(icc);

            // Only the first matching participation is shown; signed gives the signed text, any
            // other status gives the applied-for text.
            if (0 != ppd.Count)
            {
                PatientParticipationDisplay p = ppd[0];
                SubView_Boxes_specCons(false);
                Boolean ssn;
                ssn = messageField.SetMessage(UserData, p.ValidityStatus == ParticipationStatus.Signed ? MessageField.FormResult.PatientHasSigned : MessageField.FormResult.PatientHasAppliedFor, icc.Name, p.ParticipationPrerequisitesValue, p.DT_FinalConfirmationParticipationPrerequisites, p.Comment, DocumentEx.TiaContractName);
                // Each message branch copies the message field's lock state right after setting
                // the message.
                lastMFStatus = messageField.LockStatus;
                return ssn;
            }

            // Runs only for the specialist membership and looks up the special consultation of the
            // consultant selected in the drop-down list.
            if (CareProviderMembership == "Spezialisierter Facharzt" && ActualContract != null)
            {
                List<Dorrezo.Evlerio.Beo.HausarztPlus.SpecialCons> sc = ActualContract.SpecialConsList;
                // get GUIDs of this contract
                Dorrezo.Evlerio.Beo.HausarztPlus.SpecialCons check = null;
                // The selected consultant is read again on every pass, and the last special
                // consultation whose entity type and contract name both match is kept.
                foreach (Dorrezo.Evlerio.Beo.HausarztPlus.SpecialCons scTest in sc)
                {
                    String cpGuid, ctScn,
                                       cpGuid2, ctScn2;
                    SubView_DropDownList_Consultant_Get(out cpGuid, out ctScn);
                    cpGuid2 = scTest.CareProvider.CareProvider.EntityType.ToString();
                    ctScn2 = scTest.ContractName;
                    if (cpGuid2.Equals(cpGuid) && ctScn2.Equals(ctScn))
                        check = scTest;
                }
                if (check != null)
                {
                    // State 4 shows the individual request as signed and state 5 as applied for.
                    // Any other state falls through to the checks below.
                    if (check.ConfirmationState == 4)
                    {
                        Boolean ssn;
                        SubView_Boxes_specCons(false);
                        ssn = messageField.SetMessage(UserData, MessageField.FormResult.IndividualrequestSigned, icc.Name, check.Indication, check.DateExecute, check.Comment, DocumentEx.TiaContractName);
                        lastMFStatus = messageField.LockStatus;
                        return ssn;
                    }
                    if (check.ConfirmationState == 5)
                    {
                        Boolean ssn;
                        SubView_Boxes_specCons(false);
                        ssn = messageField.SetMessage(UserData, MessageField.FormResult.IndividualrequestApplied, icc.Name, check.Indication, check.DateExecute, check.Comment, DocumentEx.TiaContractName);
                        lastMFStatus = messageField.LockStatus;
                        return ssn;
                    }
                }
            }

            // GKVSV-358
            ppd = GetPatientParticipationsForParticipationPrerequisites(icc);
            if (0 != ppd.Count)
            {
                PatientParticipationDisplay p = ppd[0];
                SubView_Boxes_specCons(false);
                Boolean ssn;
                // The stored value "false" selects the No texts; any other value, including empty,
                // selects the Yes texts.
                if (p.ParticipationPrerequisitesValue == "false")
                    ssn = messageField.SetMessage(UserData, p.ValidityStatus == ParticipationStatus.Signed ? MessageField.FormResult.PatientHasSignedParticipationPrerequisites : MessageField.FormResult.PatientHasAppliedForParticipationPrerequisites, p.IdentifyingContractName, p.ValidityStatus == ParticipationStatus.Signed ? MessageField.FormResult.PatientHasSignedParticipationPrerequisitesNo : MessageField.FormResult.PatientHasAppliedForParticipationPrerequisitesNo, p.DT_FinalConfirmationParticipationPrerequisites, p.Comment, DocumentEx.TiaContractName);
                else
                    ssn = messageField.SetMessage(UserData, p.ValidityStatus == ParticipationStatus.Signed ? MessageField.FormResult.PatientHasSignedParticipationPrerequisites : MessageField.FormResult.PatientHasAppliedForParticipationPrerequisites, p.IdentifyingContractName, p.ValidityStatus == ParticipationStatus.Signed ? MessageField.FormResult.PatientHasSignedParticipationPrerequisitesYes : MessageField.FormResult.PatientHasAppliedForParticipationPrerequisitesYes, p.DT_FinalConfirmationParticipationPrerequisites, p.Comment, DocumentEx.TiaContractName);
                lastMFStatus = messageField.LockStatus;
                return ssn;
            }

            // GKVSV-950 facharztbestätigungsstatus dargestellen
            ppd = GetPatientParticipationsForParticipationPrerequisitesCareprovider(icc);
            // Participations whose care provider value is "ohne Befund" are skipped here and fall
            // through to the denial check.
            if (0 != ppd.Count && ppd[0].ParticipationPrerequisitesValueCareprovider != "ohne Befund")
            {
                PatientParticipationDisplay p = ppd[0];
                SubView_Boxes_specCons(false);
                Boolean ssn;
                // The three listed values select the No result and any other value selects Yes.
                // The date comes from the care provider confirmation field.
                if (p.ParticipationPrerequisitesValueCareprovider == "false" || p.ParticipationPrerequisitesValueCareprovider == "with finding, no correction necessary" || p.ParticipationPrerequisitesValueCareprovider == "")
                {
                    ssn = messageField.SetMessage(UserData, p.ValidityStatus == ParticipationStatus.Signed ? MessageField.FormResult.PatientHasSignedParticipationPrerequisitesCareprovider : MessageField.FormResult.PatientHasAppliedForParticipationPrerequisitesCareprovider, p.IdentifyingContractName, MessageField.FormResult.PatientHasSignedParticipationPrerequisitesNo, p.DT_FinalConfirmationParticipationPrerequisitesCareprovider, p.Comment, DocumentEx.TiaContractName);
                }
                else
                {
                    ssn = messageField.SetMessage(UserData, p.ValidityStatus == ParticipationStatus.Signed ? MessageField.FormResult.PatientHasSignedParticipationPrerequisitesCareprovider : MessageField.FormResult.PatientHasAppliedForParticipationPrerequisitesCareprovider, p.IdentifyingContractName, MessageField.FormResult.PatientHasSignedParticipationPrerequisitesYes, p.DT_FinalConfirmationParticipationPrerequisitesCareprovider, p.Comment, DocumentEx.TiaContractName);
                }
                lastMFStatus = messageField.LockStatus;
                return ssn;
            }

            // Only open denials registered up to today for the current care provider reach this
            // branch.
            List<DeniedContract> lDeniedContract = GetDeniedCareprovidersForConfirming(icc);

            if (0 != lDeniedContract.Count)
            {
                DeniedContract p = lDeniedContract[0];
                SubView_Boxes_specCons(false);
                Boolean ssn;
                ssn = messageField.SetMessage(UserData, MessageField.FormResult.PhysicianIsNotSigned, icc.Name, p.ParticipationPrerequisitesValue, p.DateOfRegistration, p.Comment, DocumentEx.TiaContractName);
                lastMFStatus = messageField.LockStatus;
                return ssn;
            }

            // When no branch matched, the current message text is kept and only the lock flag
            // changes. The flag is true only for a special consultation contract, the specialist
            // membership and a user carebase that equals the current care provider's.
            if (icc.SpecCons && CareProviderMembership == "Spezialisierter Facharzt" && GetCareBaseEntityFHIRId() == ActualCareProvider.RefCarebaseEntityId)
            {
                messageField.SetMessage(UserData, messageField.Text, true);
            }
            else
            {
                messageField.SetMessage(UserData, messageField.Text, false);
            }

            // A false result also covers the empty-state case, in which the existing text is set
            // again.
            return false;
        }
        /// <summary>
        /// Returns the carebase of the current doctor role, and an empty string when the user is
        /// not a doctor or the carebase is null.
        /// </summary>
        public string GetCareBaseEntityFHIRId()
        {
                if (EvlerioClient.Session.User.UserLevel == Dorrezo.Evlerio.Security.Wrapper.UserLevelType.Doctor)
                    return (EvlerioClient.Session.CurrentRole as Dorrezo.Evlerio.Security.Wrapper.DoctorRole).Carebase ?? "";

            return "";
        }



        /// <summary>
        /// Gibt zurück, ob ein Datum für Abrechnung genutzt werden kann
        /// </summary>
        /// <param name="date">das Datum</param>
        /// <returns>ja oder nein</returns>
        private static Boolean DateIsValid(DateTime date)
        {
            // A DateTime is a value type, so in practice only DateTime.MinValue is rejected.
            if (date == null)
                return false;

            if (date.Equals(DateTime.MinValue))
                return false;

            return true;
        }

/// <summary>
/// Prüft, ob der Teilnehmer gerade am Vertrag teilnimmt (gemäß Terminen im Vertrag)
/// </summary>
/// <returns>ja oder nein</returns>
public bool CheckVertragsteilnahme(string arztTerm, string ctTerm)
        {
            // Without a current patient or case list there is nothing to compare, so the answer is
            // no.
            if (base.CurrentPatient == null || base.CurrentPatient.CaseList == null)
                return false;

            DateTime patientCaseStartDate;
            DateTime patientCaseEndDate;

            //Alle PatientCases holen (visualisiert die Krankenscheine)
            List<Dorrezo.Evlerio.Security.Wrapper.Case> casesOfActualContract = GetAllCasesForCurrentUserRole(base.CurrentPatient, (MedCoCareProvider)base.CurrentRole);

            //Stimmen die Krankenscheindaten mit den ContractParameterDatum überein
            foreach (PatientParticipationDisplay item in _patientParticipation)
            {
                // Only active participations are compared with the cases.
                if (!item.ParticipationStatus.Equals(ParticipationStatus.Active))
                    continue;

                foreach (Dorrezo.Evlerio.Security.Wrapper.Case @case in casesOfActualContract)
                {
                    // A case is compared only when its patient GUID matches the participation's
                    // patient id.
                    if (item.PatientID != @case.PatientID.PatientGuid)
                        continue;
                    patientCaseStartDate = @case.PatientID.PatientcaseStartDate;
                    patientCaseEndDate = @case.PatientID.PatientcaseEndDate;

                    // Prüfen, ob ein/kein Datum vorhanden ist bzw. welche Datums-Kombination vorliegt
                    switch (ParticipationHelper.GetParticipationDateCase(patientCaseStartDate, patientCaseEndDate))
                    {
                        // The end date is tried first against the contract term category and then
                        // the physician category. If neither accepts it, the start date is stored
                        // and its result returned. The stored date can therefore be set even when
                        // the result is false.
                        case 1: // 1900-01-01 bis undefindex
                            // PatientcaseEndDate muss genommen werden, wenn eine Krankschreibung vorliegt
                            if (CheckParticipation(item.CtTerminkategorie, patientCaseEndDate))
                            {
                                this._validParticipationDate = patientCaseEndDate.Date;
                                return true;
                            }
                            else if (CheckParticipation(item.ArztTerminkategorie, patientCaseEndDate))
                            {
                                this._validParticipationDate = patientCaseEndDate.Date;
                                return true;
                            }
                            // PatientcaseStartDate muss genommen werden
                            else
                            {
                                this._validParticipationDate = patientCaseStartDate.Date;
                                return CheckParticipation(item.CtTerminkategorie, patientCaseStartDate) || CheckParticipation(item.ArztTerminkategorie, patientCaseStartDate);
                            }
                        // Both date combinations use the start date only.
                        case 2: // undefined bis undefindex
                        case 3: // undefined bis definedDate
                            // PatientcaseStartDate muss genommen werden
                            this._validParticipationDate = patientCaseStartDate.Date;
                            return CheckParticipation(item.CtTerminkategorie, patientCaseStartDate) || CheckParticipation(item.ArztTerminkategorie, patientCaseStartDate);
                        // Other date combinations skip this case and go on to the next; the first
                        // case in combinations 1 to 3 ends the whole search.
                        default:
                            break;
                    }
                }
            }
            // Reached only when no matching case in a handled date combination was found for any
            // active participation.
            return false;
        }
}
}

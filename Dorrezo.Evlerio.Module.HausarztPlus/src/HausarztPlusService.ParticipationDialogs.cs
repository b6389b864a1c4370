/*
 * Shows the dialogs that activate, change and cancel a patient's contract participation, plus the
 * insurant participation and contract participation forms. Activation first checks that every
 * requested participation starts in the same quarter and works out the earliest allowed start
 * date. It then opens the activation dialog and takes one of three paths: it edits an existing
 * participation, creates a new one directly, or activates participations that are already pending.
 * On each path the PHR contract entries are updated, and IV Scheine are generated when the
 * insurance card is approved for today. The cancel dialog returns the chosen end date or null, and
 * the two short overloads forward to a fuller overload.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.HausarztPlus.PatientContractManagement;

using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;

using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Security.S3C;
using Dorrezo.Evlerio.Module.ContractManagement;

namespace Dorrezo.Evlerio.Module.HausarztPlus
{
  public partial class HausarztPlusService : ContractManagementService, IHausarztPlusService
  {
    /// <summary>
    /// Shows activate patient participation dialog
    /// </summary>
    /// <param name="patientParticipationDetails"></param>
    /// <returns></returns>
    public bool ShowActivatePatientParticipationDialog(List<PatientParticipationDetail> patientParticipationDetails, bool DirectActivation, KVK kvk, bool UpdateParticipation, PatientParticipation orgpp, bool participatesAlreadyByWeldelor)
    {
      // Only the early returns below give false; every path that reaches the end returns true,
      // including rejected enrollments and declined confirmations.
      bool result = true;

      // An empty list, or a first detail without a requested date, skips everything and returns
      // true without showing a dialog.
      if (patientParticipationDetails.Count > 0 && patientParticipationDetails[0].ParticipationRequested != null)
      {
        // Set per integrated care contract from its ABRD606 function; each later matching detail
        // overwrites it, so the last contract found decides.
        bool hasFullAccess = false;
        
        bool validEnrollment = true; // Einschreibung gültig
        // The first detail's requested quarter is the reference that every other detail must
        // match.
        Quarter _earliestQuarter = new Quarter(patientParticipationDetails[0].ParticipationRequested.Value);
        // Starts at MaxValue so the loop can lower it to the earliest care provider participation
        // start.
        DateTime careProviderMinDate = DateTime.MaxValue;

        // Sticky flag: once any integrated care contract offers VERT1181 it stays true for the
        // rest of the loop.
        bool hasVert1181 = false;

        foreach (var participationDetail in patientParticipationDetails)
        {
          if (participationDetail.CareProviderParticipationFrom < careProviderMinDate)
            careProviderMinDate = participationDetail.CareProviderParticipationFrom.Value;

          switch (participationDetail.TypeOfParticipation)
          {
            case ParticipationType.IntegratedCare:
              var integratedCareContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(participationDetail.CostCenterId, participationDetail.IdentifyingName, DateTime.Now);
              if (integratedCareContract != null)
              {
                if (!hasVert1181)
                  hasVert1181 = integratedCareContract.hasSoftwareFunction(participationDetail.CostCenterId, "VERT1181");

                // Overwritten rather than combined, so with several integrated care details only
                // the last one's ABRD606 result counts.
                hasFullAccess = integratedCareContract.hasSoftwareFunction(participationDetail.CostCenterId, "ABRD606");

                // MaxValue here means no meta information was found; the check below relies on
                // that value to skip the adjustment.
                var metaInfoOfContractDate = DateTime.MaxValue;
                List<MetaInformation> metaInformation = integratedCareContract.GetMetaInformation(participationDetail.CostCenterId, MetaInformationType.Properties);
                if(metaInformation != null && metaInformation.Count > 0)
                {
                  foreach(MetaInformation information in metaInformation)
                  {
                    if (information.ValidFrom < metaInfoOfContractDate)
                      metaInfoOfContractDate = information.ValidFrom;
                  }
                }

                // Raises the minimum start to the earliest meta information date when that date is
                // later. Example: care provider start 2014-01-01 and meta ValidFrom 2015-07-01
                // give 2015-07-01.
                if (careProviderMinDate < metaInfoOfContractDate && metaInfoOfContractDate < DateTime.MaxValue)
                  careProviderMinDate = metaInfoOfContractDate;

                // A requested date in a different quarter, or a missing one, makes the enrollment
                // invalid.
                if (participationDetail.ParticipationRequested == null ||
                    _earliestQuarter.CompareTo(new Quarter(participationDetail.ParticipationRequested.Value)) != 0)
                {
                  validEnrollment = false;
                  // This break leaves only the switch, so the remaining details are still
                  // examined; validEnrollment stays false once it is set.
                  break;
                }

                // For a normal activation the patient's document must not be open in the layout
                // manager. Direct activation and updates skip this check.
                if (!DirectActivation && !UpdateParticipation && AppRuntime.LayoutManager.FindDocument(_PatientManagementService.GetPatientDocumentId(participationDetail.PatientID)) != null)
                {
                  MessageDialog.Show(AppRuntime.MainWindow, SR.ActivatePatientParticipation_ErrorMessage_PatientDocumentOpened);
                  // Returns before any dialog is shown, so nothing has been changed yet.
                  return false;
                }
              }
              break;
            case ParticipationType.S3C:
              // Stays null when no user management service exists, so such details add no checks
              // at all.
              S3CDataContainer s3cContract = null;
              if (_UserManagementService != null)
                s3cContract = World.Instance.S3CContracts.GetContract(_UserManagementService.GetSelectedCostCenter(), participationDetail.IdentifyingName, DateTime.Today);

              if (s3cContract != null)
              {
                // Overwrites, not lowers, the minimum start with the contract's patient takeover
                // registration date.
                careProviderMinDate = s3cContract.GetRegistrationDate("1", vertragFristen_listeV.patientenuebernahme, true);

                if (participationDetail.ParticipationRequested == null ||
                    _earliestQuarter.CompareTo(new Quarter(participationDetail.ParticipationRequested.Value)) != 0)
                {
                  validEnrollment = false;
                  // As above, this break exits only the switch; the loop goes on with the next
                  // detail.
                  break;
                }

                if (!DirectActivation && !UpdateParticipation && AppRuntime.LayoutManager.FindDocument(_PatientManagementService.GetPatientDocumentId(participationDetail.PatientID)) !=  null)
                {
                  MessageDialog.Show(AppRuntime.MainWindow, SR.ActivatePatientParticipation_ErrorMessage_PatientDocumentOpened);
                  return false;
                }
              }
              break;
          }
        }

        // 2013-05-02396 77_7 - allow the activation of the contract only if 
        // the enrollment is from the same quarter as participation requested 
        // and it's not before the fourth quarter of 2008.
        if (validEnrollment)
        {
          // The lower bound is the fourth quarter of 2008 unless the care provider minimum is
          // later. Example: 2015-02-10 is after 2008-10-01, so minDate becomes the quarter of
          // 2015-02-10.
          Quarter minDate = new Quarter(QuarterIndex.Fourth, 2008);
          if (careProviderMinDate > minDate.GetStartDate())
            minDate = new Quarter(careProviderMinDate);

          // The handed over and received fields are only used when pin is true, both in the dialog
          // and when a direct activation is saved.
          bool pin = false;
          if (orgpp != null && orgpp.TypeOfParticipation == ParticipationType.IntegratedCare)
          {
            // Requires an original integrated care participation, VERT1181 either from a detail's
            // contract or from the original contract, and update or direct mode.
            pin = (hasVert1181 || (orgpp != null && CheckContractSoftwareFunction(orgpp.IdentifyingContractName, "VERT1181"))) && (UpdateParticipation || DirectActivation);
          }

          // The dialog gets the reference quarter, the lower bound, the mode flags and, when an
          // original participation exists, its proxy flag and handed over/received values as
          // defaults.
          PatientContractManagement.ActivatePatientParticipationDialog activateLannetor =
              new ActivatePatientParticipationDialog(_earliestQuarter, minDate, DirectActivation, hasFullAccess, orgpp != null ? orgpp.IsParticipationByProxy : false, UpdateParticipation, pin, orgpp != null ? orgpp.HandedOver : null, orgpp != null ? orgpp.Received : null);
          // The finally block disposes the dialog on every path, including the early returns
          // inside.
          try
          {
            if (activateLannetor.ShowDialog(CurrentWindow) == DialogResult.OK)
            {
              // Fetched through the service manager rather than using this instance; if it is null
              // the overlap check is skipped and the enrollment stays valid.
              IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>();

              if (service != null)
              {
                // 2011-05-05866 78-2 - Neue Validierung ergänzt, wenn der gewählte Participationsbeginn - und Zeitraum einen anderen schon aktiven Vertrag, überschneidet, eine Meldung ausgegeben wird
                List<PatientParticipation> patParts = service.GetAllPatientParticipations(patientParticipationDetails[0].PatientID, patientParticipationDetails[0].CostCenterId, null);
                if (patParts != null && patParts.Count > 0)
                {
                  // Overlap check: another participation in the same contract, with a different
                  // id, that starts after the chosen date blocks the change. Example: an existing
                  // one from 2016-04-01 blocks a chosen start of 2016-01-01.
                  validEnrollment = !patParts.Exists(delegate (PatientParticipation p) { return p.IdentifyingContractName.Equals(patientParticipationDetails[0].IdentifyingName) && patientParticipationDetails[0].PatientParticipationId != p.PatientParticipationId && p.ParticipationFrom.HasValue && p.ParticipationFrom.Value > activateLannetor.ParticipationFrom; });
                }
              }

              // validEnrollment was true when this branch was entered, so only the overlap check
              // above can make it false.
              if (!validEnrollment)
              {
                MessageDialog.ShowInformation("Für den ausgewählten Zeitraum ist bereits ein Vertrag vorhanden. Bitte wählen Sie einen anderen Vertragsbeginn aus.");
                return result;
              }

              if (UpdateParticipation && orgpp != null)
              {
                // Compares the start of the chosen quarter with the end date. Example: chosen
                // 2016-05-15 gives 2016-04-01, which is rejected if ParticipationUntil is
                // 2016-03-31.
                DateTime part = new Quarter(activateLannetor.ParticipationFrom).GetStartDate();

                if (patientParticipationDetails[0].ParticipationUntil != null && part > patientParticipationDetails[0].ParticipationUntil)
                {
                  MessageDialog.Show(AppRuntime.MainWindow, SR.ActivatePatientParticipation_ErrorMessage_ActivationDateAfterUntil);
                  return false;
                }

                // Saves only when the start date, the proxy choice, handed over or received
                // actually changed; otherwise nothing is written.
                if ((orgpp.ParticipationFrom == null || activateLannetor.ParticipationFrom != orgpp.ParticipationFrom.Value) ||
                  ((orgpp.IsParticipationByProxy && !activateLannetor.PseudoParticipation) || (!orgpp.IsParticipationByProxy && activateLannetor.PseudoParticipation)) ||
                  (orgpp.HandedOver != activateLannetor.HandedOver || orgpp.Received != activateLannetor.Received))
                {
                  bool condition = true;
                  bool hasLeistungenAfterActivation = false;

                  // The service check only applies to integrated care contracts with VERT647 and
                  // only when the start date changed.
                  if (orgpp.TypeOfParticipation == ParticipationType.IntegratedCare && CheckContractSoftwareFunction(orgpp.IdentifyingContractName, "VERT647"))
                  {
                    if ((orgpp.ParticipationFrom == null || activateLannetor.ParticipationFrom != orgpp.ParticipationFrom.Value) &&
                      (orgpp.TypeOfParticipation == ParticipationType.IntegratedCare))
                    {
                      // Loads the base data of each IV Schein of the original participation, then
                      // its services, to find non-deleted ones dated before the new start.
                      IList<IvSchein> iveList = _ScheinManagementService.GetIvScheineOfPatientParticipation(orgpp, null, ScheinDataToLoad.ScheinBase);

                      foreach (IvSchein ive in iveList)
                      {
                        IList<Leistung> leistungsList = ServiceManager.GetService<ILeistungsvergabeService>().GetLeistungByScheinId(ive.ScheinId, AppRuntime.MainWindow);
                       
                        if (leistungsList.Count > 0)
                        {
                          foreach (Leistung leistung in leistungsList)
                          {
                            if (!leistung.Deleted && leistung.Date < activateLannetor.ParticipationFrom)
                            {
                              hasLeistungenAfterActivation = true;
                              // Leaves only the inner loop; the remaining Scheine are still
                              // loaded.
                              break;
                            }
                          }
                        }
                      }

                      // The question defaults to No, so pressing Enter cancels the change.
                      if (hasLeistungenAfterActivation)
                        condition = MessageDialog.YesNo(AppRuntime.MainWindow, SR.ActivatePatientParticipation_ErrorMessage_LeistungAfterActivationDate,
                            MessageBoxDefaultButton.Button2) == DialogResult.Yes;
                    }
                  }

                  if (condition)
                  {
                    // Switching between proxy and real participation needs its own confirmation,
                    // also defaulting to No.
                    if ((orgpp.IsParticipationByProxy && !activateLannetor.PseudoParticipation) || (!orgpp.IsParticipationByProxy && activateLannetor.PseudoParticipation))
                    {
                      condition = MessageDialog.YesNo(AppRuntime.MainWindow, SR.ActivatePatientParticipation_ErrorMessage_IsProxyParticipationChanged,
                            MessageBoxDefaultButton.Button2) == DialogResult.Yes;
                    }
                  }
                  // If either question was answered No, nothing is saved and the method still
                  // returns true.
                  if (condition)
                  {
                    orgpp.ParticipationFrom = activateLannetor.ParticipationFrom;
                    // Computed before IsParticipationByProxy is overwritten below, so it compares
                    // the old flag with the dialog choice.
                    var isPseudoFaVKennung = orgpp.IsParticipationByProxy != activateLannetor.PseudoParticipation;

                    // For integrated care a FaV contract always counts as proxy; for S3C the old
                    // flag is kept and decides the info type below.
                    if (orgpp.TypeOfParticipation == ParticipationType.IntegratedCare)
                      orgpp.IsParticipationByProxy = IsFaVContract(patientParticipationDetails[0].IdentifyingName) || activateLannetor.PseudoParticipation;

                    //2014-12-18414 - 89/11 Änderung der IIP-Pseudobescheindungsart (SZF: 31408)
                    if (orgpp.IsParticipationByProxy)
                    {
                      orgpp.ParticipationInfo = ParticipationInfoType.PseudoParticipation;
                    }
                    else
                    {
                      orgpp.ParticipationInfo = ParticipationInfoType.None;
                    }

                    if (orgpp.HandedOver != activateLannetor.HandedOver)
                      orgpp.HandedOver = activateLannetor.HandedOver;
                    if (orgpp.Received != activateLannetor.Received)
                      orgpp.Received = activateLannetor.Received;

                    // The participation is saved first; the legacy de-accounting below runs only
                    // after that.
                    UpdatePatientParticipation(orgpp);
                    if (isPseudoFaVKennung)
                    {
                      // The using block disposes the legacy service right after the single call.
                      using (Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService legacyService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
                      {
                        legacyService.DeAccountByParticipationId(orgpp.PatientParticipationId);
                      }
                    }
                    // Only integrated care participations with a card approved for today's quarter
                    // get a new Schein.
                    if (orgpp.TypeOfParticipation == ParticipationType.IntegratedCare && kvk != null && kvk.IsApprovedForQuarter(DateTime.Today))
                    {
                      bool hasNoValidSchein = true;
                      IList<IvSchein> iveList = _ScheinManagementService.GetIvScheineOfPatientParticipation(orgpp, null, ScheinDataToLoad.ScheinBase);

                      foreach (IvSchein ive in iveList)
                      {
                        // A Schein covers today when ValidFrom is not after today and ValidUntil
                        // is not before it; the loop stops at the first such Schein.
                        if (ive.ValidFrom <= DateTime.Today && ive.ValidUntil >= DateTime.Today)
                          hasNoValidSchein = false;

                        if (!hasNoValidSchein)
                          break;
                      }

                      if (hasNoValidSchein) // es existiert noch kein gültiger Schein -> also nochmal einen generieren
                      {
                        IvSchein resScheinID = null;
                        // Generated only when no Schein covers today, so an existing valid Schein
                        // is never duplicated.
                        _ScheinManagementService.GenerateIvScheineForNewPatientParticipation(orgpp, kvk.KVKID, false, null,
                              null, out resScheinID);
                      }
                    }
                  }
                }
              }
              else if (DirectActivation)
              {
                // 2012-11-01210 - 77-2 - I005 - ActivatePatientParticipationLannetor - bei der Vertragsaktivierung soll schon sicher gestellt werden
                // das der Vertragsbeginn nicht im alten Quartal ist wenn der Auftrag zur Aktivierung noch im alten Quartal war 
                // und die Aktivierung wird in das neue Quartal verschoben

                GeneralContractInformation contractInfo = null;
                // Starts as the dialog date and can only move later, through the meta information
                // check below.
                DateTime effectiveParticipationFrom = activateLannetor.ParticipationFrom;
                switch (patientParticipationDetails[0].TypeOfParticipation)
                {
                  case ParticipationType.IntegratedCare:
                    // The module contract is preferred for the general contract info; the
                    // integrated care contract is used when no module contract exists.
                    IntegratedCareContract c = World.Instance.IntegratedCareContracts.getModulContract(patientParticipationDetails[0].IdentifyingName);
                    IntegratedCareContract ic = World.Instance.IntegratedCareContracts.getIntegratedCareContract(
                                  patientParticipationDetails[0].IdentifyingName);

                    if (c != null)
                      contractInfo = new GeneralContractInformation(c);
                    else if (ic != null)
                      contractInfo = new GeneralContractInformation(ic);
                   
                    // Meta information is searched only when the integrated care contract exists,
                    // even if a module contract was found.
                    if (ic != null)
                    {
                      List<MetaInformation> metaInfo = null;
                      if (c != null)
                      {
                        // Lookup order: module contract PropertyDefinition at the start date, then
                        // today, then Properties at the start date, then today; the integrated
                        // care contract is tried the same way if all of these are empty.
                        metaInfo = c.GetMetaInformation(patientParticipationDetails[0].CostCenterId, MetaInformationType.PropertyDefinition, effectiveParticipationFrom);
                        if (metaInfo == null || metaInfo.Count == 0)
                        {
                          metaInfo = c.GetMetaInformation(patientParticipationDetails[0].CostCenterId, MetaInformationType.PropertyDefinition, DateTime.Today);
                          if (metaInfo == null || metaInfo.Count == 0)
                          {
                            metaInfo = c.GetMetaInformation(patientParticipationDetails[0].CostCenterId, MetaInformationType.Properties, effectiveParticipationFrom);
                            if (metaInfo == null || metaInfo.Count == 0)
                            {
                              metaInfo = c.GetMetaInformation(patientParticipationDetails[0].CostCenterId, MetaInformationType.Properties, DateTime.Today);
                            }
                          }
                        }
                      }
                      if (metaInfo == null || metaInfo.Count == 0)
                      {
                        metaInfo = ic.GetMetaInformation(patientParticipationDetails[0].CostCenterId, MetaInformationType.PropertyDefinition, effectiveParticipationFrom);
                        if (metaInfo == null || metaInfo.Count == 0)
                        {
                          metaInfo = ic.GetMetaInformation(patientParticipationDetails[0].CostCenterId, MetaInformationType.PropertyDefinition, DateTime.Today);
                          if (metaInfo == null || metaInfo.Count == 0)
                          {
                            metaInfo = ic.GetMetaInformation(patientParticipationDetails[0].CostCenterId, MetaInformationType.Properties, effectiveParticipationFrom);
                            if (metaInfo == null || metaInfo.Count == 0)
                            {
                              metaInfo = ic.GetMetaInformation(patientParticipationDetails[0].CostCenterId, MetaInformationType.Properties, DateTime.Today);
                            }
                          }    
                        }
                      }
                      // Only the first entry's ValidFrom is compared. Example: chosen 2016-01-01
                      // and ValidFrom 2016-04-01 make the participation start 2016-04-01.
                      if (metaInfo != null && metaInfo.Count > 0 && metaInfo[0].ValidFrom > effectiveParticipationFrom)
                        effectiveParticipationFrom = metaInfo[0].ValidFrom;
                    }
                    break;
                  case ParticipationType.S3C:
                    // S3C contracts are looked up by name alone, with no cost center or date.
                    contractInfo = new GeneralContractInformation(World.Instance.S3CContracts.GetContract(patientParticipationDetails[0].IdentifyingName));
                    break;
                }

                string identifyingContractName = contractInfo.IdentifyingName;
                long costCenterId = patientParticipationDetails[0].CostCenterId;

                DateTime dateTimeNow = DateTime.Now;
                // Care provider participations are looked up as valid on today's date, not on the
                // participation start.
                DateTime dateTimeForValidFrom = dateTimeNow.Date;

                List<CareProviderParticipation> careProviderParticipations =
                                    CareProvider.getCareProviderParticipations(identifyingContractName, costCenterId, dateTimeForValidFrom, null);
                // Stays 0 when no participation matches both the care provider and the contract
                // name; the new participation is then created with id 0.
                long careProviderParticipationId = 0;

                foreach (CareProviderParticipation careProviderParticipation in careProviderParticipations)
                {
                  if (careProviderParticipation.CareProviderId == patientParticipationDetails[0].CareProviderID &&
                      careProviderParticipation.IdentifyingContractName == patientParticipationDetails[0].IdentifyingName)
                  {
                    careProviderParticipationId = careProviderParticipation.CareProviderParticipationId;
                    break;
                  }
                }

                // Built from the first detail only; privacy is marked as acknowledged today, and
                // FaV contracts or a chosen pseudo participation make it a proxy participation.
                PatientParticipation patPart = new PatientParticipation
                {
                  CareProviderId = patientParticipationDetails[0].CareProviderID,
                  CareProviderParticipationID = careProviderParticipationId,
                  CostCenterId = patientParticipationDetails[0].CostCenterId,
                  IdentifyingContractName = patientParticipationDetails[0].IdentifyingName,
                  ParticipationFrom = effectiveParticipationFrom,
                  PatientId = patientParticipationDetails[0].PatientID,
                  PrivacyPolicyAcknowledged = DateTime.Today,
                  IsParticipationByProxy = IsFaVContract(patientParticipationDetails[0].IdentifyingName) || activateLannetor.PseudoParticipation,
                  ParticipationInfo = IsFaVContract(patientParticipationDetails[0].IdentifyingName) || activateLannetor.PseudoParticipation ? ParticipationInfoType.PseudoParticipation : ParticipationInfoType.None,
                  HandedOver = pin ? activateLannetor.HandedOver : null,
                  Received = pin ? activateLannetor.Received : null,
                  TypeOfParticipation = patientParticipationDetails[0].TypeOfParticipation
                };

                PatientParticipation pp = patPart;

                // Records the exact time of the direct activation on the new participation.
                if (DirectActivation)
                    pp.DirectActivation = DateTime.Now;

                // A positive id means it was stored; with 0 or less neither the PHR entry nor the
                // Schein is created.
                long pId = CreatePatientParticipation(pp);

                if (pId > 0)
                {
                  // The PHR entry gets the date chosen in the dialog, while the stored
                  // participation uses effectiveParticipationFrom.
                  UpdatePhrContractEntry(pId, pp.CostCenterId, pp.CareProviderId, pp.PatientId, pp.IdentifyingContractName, activateLannetor.ParticipationFrom, ParticipationStatus.Current, pp.TypeOfParticipation);
                  if (pp.TypeOfParticipation == ParticipationType.IntegratedCare && kvk != null && kvk.IsApprovedForQuarter(DateTime.Today))
                  {

                    // The new id is put on the object before Schein generation so the Scheine
                    // refer to the stored participation.
                    pp.PatientParticipationId = pId;
                    IvSchein resScheinID = null;
                    _ScheinManagementService.GenerateIvScheineForNewPatientParticipation(pp, kvk.KVKID, false, null,
                          null, out resScheinID);
                  }
                }

                //2014-10-18214 - Automatisches Einträgen der Internetdienste beim IIP-Beitritt. Damit die Internetdienste eingetragen werden muss nun
                //erst der Patient in die Phr geladen sein und danach dann die ContractManagement::FillPatientParticipation Methode durchlaufen werden.
                if (pp.TypeOfParticipation == ParticipationType.IntegratedCare && IsFaVContract(pp.IdentifyingContractName) && 
                    !participatesAlreadyByWeldelor)
                {
                  Dorrezo.Evlerio.Beo.PatientManagement.Patient currentPatient = _PhrService.CurrentPatient;
                  PatientParticipation currentPatientParticipation = pp;
                  Ktab? myKTab = null;

                  long costCenterID = pp.CostCenterId;
                  bool loadScheineForPID = false;
                  bool showActivationDialog = true;
                  bool updateParticipation = false;
                  bool pin2 = false;
                  // The default Schein start is the care provider participation's start, or today
                  // if it has none.
                  DateTime DefaultScheinFrom = CareProvider.getCareProviderParticipation(careProviderParticipationId).ParticipationFrom ?? DateTime.Today;

                  // Uses the patient currently loaded in the PHR, with the activation dialog shown
                  // and no Schein loading, update or pin.
                  FillPatientParticipation(currentPatient, currentPatientParticipation, myKTab, costCenterID, loadScheineForPID,
                                           showActivationDialog, updateParticipation, pin2, DefaultScheinFrom);
                }
              }
              else
              {
                // Normal activation: pending integrated care ids are activated together first,
                // then the list is cleared and reused for the S3C ids.
                List<long> activationDetailsID = new List<long>();
                foreach (PatientParticipationDetail ppParts in patientParticipationDetails)
                {
                  if (ppParts.TypeOfParticipation == ParticipationType.IntegratedCare)
                    activationDetailsID.Add(ppParts.PatientParticipationId);
                }

                if (activationDetailsID.Count > 0)
                  ActivatePatientParticipations(activationDetailsID, activateLannetor.ParticipationFrom);

                activationDetailsID.Clear();

                foreach (PatientParticipationDetail ppParts in patientParticipationDetails)
                {
                  if (ppParts.TypeOfParticipation == ParticipationType.S3C)
                    activationDetailsID.Add(ppParts.PatientParticipationId);
                }

                if (activationDetailsID.Count > 0)
                  ActivateS3CPatientParticipations(activationDetailsID, activateLannetor.ParticipationFrom);

                // Every detail's PHR entry is set to current with the chosen date, whatever its
                // type.
                foreach (PatientParticipationDetail ppParts in patientParticipationDetails)
                {
                  UpdatePhrContractEntry(ppParts.PatientParticipationId, ppParts.CostCenterId, ppParts.CareProviderID, ppParts.PatientID, ppParts.IdentifyingName, activateLannetor.ParticipationFrom, ParticipationStatus.Current, ppParts.TypeOfParticipation); 
                }
                Quarter selectedDateQuarter = new Quarter(activateLannetor.ParticipationFrom);
                Quarter currentDateQuarter = new Quarter(DateTime.Now);
                // The notice appears when the chosen start lies in the current or an earlier
                // quarter. Example: chosen 2016-02-01 with today 2016-05-10 gives Q1 before Q2, so
                // it is shown.
                if (currentDateQuarter == selectedDateQuarter || currentDateQuarter > selectedDateQuarter)
                {
                  MessageDialog.Show(AppRuntime.MainWindow, SR.ParticipationWithinSameQuarterMessage);
                }
              }
            }
          }
          finally
          {
            if (activateLannetor != null)
              activateLannetor.Dispose();
          }
        }
        else
        {
          // Shown when a detail's requested quarter differed from the first one; the method still
          // returns true.
          MessageDialog.Show(AppRuntime.MainWindow, SR.ActivatePatientParticipation_ErrorMessage);
        }
      }
      return result;
    }

    /// <summary>
    /// Shows cancel patient participation dialog
    /// </summary>
    /// <param name="contractName"></param>
    /// <param name="proposedDate"></param>
    /// <param name="participationFrom"></param>
    /// <param name="isProxyParticipation"></param>
    /// <param name="minDate"></param>
    /// <returns></returns>
    public DateTime? ShowCancelPatientParticipationDialog(string contractName, DateTime? proposedDate, DateTime participationFrom, bool isProxyParticipation, DateTime minDate)
    {
      // With a proposed date the dialog is built from that date; otherwise it is built from the
      // contract name.
      PatientContractManagement.CancelPatientParticipationDialog cancelPatientParticipationDialog = null;
      if (proposedDate != null)
        cancelPatientParticipationDialog = new PatientContractManagement.CancelPatientParticipationDialog(proposedDate.Value, participationFrom, isProxyParticipation, minDate);
      else
        cancelPatientParticipationDialog = new PatientContractManagement.CancelPatientParticipationDialog(contractName, participationFrom, isProxyParticipation, minDate);

      DateTime? result = null;
      // Cancel or close gives null, so callers treat null as "no end date chosen".
      if (cancelPatientParticipationDialog.ShowDialog(CurrentWindow) == DialogResult.OK)
        result = cancelPatientParticipationDialog.ParticipationUntil;

      // The dialog is disposed after reading ParticipationUntil, because the value is read from
      // the dialog itself.
      cancelPatientParticipationDialog.Dispose();

      return result;
    }

    /// <summary>
    /// Shows form for insurant participation
    /// </summary>
    /// <param name="costCenterId"></param>
    /// <param name="careProviderId"></param>
    /// <param name="identifyingContractName"></param>
    public void ShowInsurantParticipationDialog(long costCenterId, long careProviderId, string identifyingContractName, List<long> leistungsIds, DispatchType dispatchType)
    {
      // The using block disposes the form after the modal call returns; it is shown without an
      // owner window.
      using(InsurantParticipationDialog insurantParticipationLannetor = new InsurantParticipationDialog(this, costCenterId, careProviderId, identifyingContractName, leistungsIds, dispatchType))
        insurantParticipationLannetor.ShowDialog();
    }

    /// <summary>
    /// Shows form for contract participation management
    /// </summary>
    /// <param name="patient"></param>
    /// <param name="ktab"></param>
    /// <param name="careProvider"></param>
    /// <param name="caption"></param>
    /// <param name="participationsSelected"></param>
    /// <param name="hasScheine"></param>
    /// <returns></returns>
    public bool ShowPatientContractParticipationDialog(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient,
                               Ktab? ktab,
                               CareProvider careProvider, string caption, out bool participationsSelected,
                               out bool hasScheine)
    {
      // Forwards to the eight-parameter overload with null as the third argument and as the
      // contract name.
      return ShowPatientContractParticipationDialog(patient, ktab, null, careProvider, null, caption, out participationsSelected, out hasScheine);
    }
    
    /// <summary>
    /// Shows the patient participation dialog.
    /// </summary>
    /// <param name="patient">The patient.</param>
    /// <param name="ktab">The KTAB.</param>
    /// <param name="careprovider">The care provider.</param>
    /// <param name="identifyingContractName">Name of the identifying contract.</param>
    /// <param name="caption">The caption.</param>
    /// <returns></returns>
    public bool ShowPatientContractParticipationDialog(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient,
                               Ktab? ktab, CareProvider careprovider, string identifyingContractName, string caption, out bool participationsSelected)
    {
      bool test;
      // The fuller overload's hasScheine result is not needed here and is dropped through the
      // local variable.
      return ShowPatientContractParticipationDialog(patient, ktab, null, careprovider, identifyingContractName, caption, out participationsSelected, out test);
    }
  }
}

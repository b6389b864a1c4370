/*
 * Turns online participation check responses into user messages and result values, and forwards
 * the DETE participation steps to the legacy HausarztPlus service. Each forwarding method obtains
 * the legacy service from ServiceManager inside a using block and calls the method of the same
 * name. When the reply has HasError set, the method shows its ErrorMessage through MessageDialog
 * and then clears it before returning. DETEStartProcess also collects the care provider
 * participation id and an optional physician alternation from a dialog, raises
 * PatientParticipationAdded on success and may change the care provider selected in
 * _UserManagementService. The two check-result methods read the selected cost center from that
 * same service and look contracts up in the World.Instance catalogue.
 */
namespace Dorrezo.Evlerio.Module.HausarztPlus
{
  using System;
  using System.Collections.Generic;
  using System.Reflection;
  using System.Text;
  using System.Windows.Forms;
  using Common;
  using Module.ContractManagement;
  using Client;
  using Client.UI;
  using Security;
  using Beo.HausarztPlus;
  using Client.Services;
  using Beo;
  using Beo.HausarztPlus.Teilnahmeerklaerung;
  using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
  using Dorrezo.Common.Services;
  using Dorrezo.Evlerio.Services.Printing.UI.Contract;
  using Dorrezo.Evlerio.Services.Printing.Common;
  using LegacyHausarztPlus = Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus;
  using Dorrezo.Evlerio.Module.HausarztPlus.PatientContractManagement;
  using Dorrezo.Evlerio.Client.Tools;
  using Security.Wrapper;
  using Dorrezo.Evlerio.Beo.FormRuntime;

  using Beo.ContractManagement;
  using ServiceManager = Dorrezo.Common.Services.ServiceManager;

  /// <summary>
  ///   Service interface for accessing ContractManagement service methods.
  /// </summary>
  public partial class HausarztPlusService : ContractManagementService, IHausarztPlusService
  {
    #region Private Methods

    /// <summary>
    /// Builds a PatientParticipationContractResult and a message text from an online participation
    /// response. On error only the failure text and OnlineCheckFailure are set. Otherwise each
    /// requested contract found in the catalogue becomes a PatientParticipationContract, marked
    /// participating when the response lists its identifying name. With FavCheck the message covers
    /// only the HzV/FaV pair around contract; without it the message summarises HzV and FaV
    /// participation over all contracts. The dialog appears when withMessage is true or the check
    /// failed, so a failure is shown even with withMessage false.
    /// </summary>
    private PatientParticipationContractResult ShowOnlineParticipationCheckResult(PatientParticipationWeldelorResponse response, bool withMessage = true, bool FavCheck = false, string contract = "")
    {
      PatientParticipationContractResult contractResult = new PatientParticipationContractResult();

      StringBuilder sb = new StringBuilder();
      sb.AppendLine(SR.OnlineCheck_Result);
      sb.AppendLine();
      if (response.IsErroneous)
      {
        sb.AppendLine(SR.PatientContractParticipationDialog_OnlineCheckingFailed);
        sb.Append(SR.OnlineCheck_ErrorReason);
        sb.Append(response.ErrorMessage);
        contractResult.OnlineCheckFailure = true;
      }
      else
      {
        CostCenterBase costCenter = _UserManagementService.GetSelectedCostCenter();

        // The List constructor copies the names, so the result does not share the response's list
        // instance.
        contractResult.RequestedContracts = new List<string>(response.RequestedContracts);

        foreach (string resContract in contractResult.RequestedContracts)
        {
          // Requested names unknown to the catalogue return null here and are skipped, so
          // ContractsOnlineState can hold fewer entries than RequestedContracts.
          IntegratedCareContract icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract(resContract);

          if(icc != null)
          {
            PatientParticipationContract ppContract = new PatientParticipationContract();

            ppContract.IdentifyingName = icc.IdentifyingName;
            ppContract.Consultant = icc.Consultant;
            ppContract.HasFaV = icc.PatientRequestableContracts.Count > 0 && (icc.ContractType == ContractType.HzV || icc.ContractType == ContractType.HzVandFaV);
            ppContract.HasHzV = !String.IsNullOrEmpty(icc.ParticipationPrerequisites) && (icc.ContractType == ContractType.FaV || icc.ContractType == ContractType.FaVandHzV);

            if (response.ContractIdentifiyingNames.Exists(p => p.IdentifyingName.Equals(icc.IdentifyingName)))
            {
              // Find returns the first entry with this name, so if the response lists a name
              // twice, only the first entry's RegisteredOwnSurgery is used.
              PatientParticipationDetailHZV ppdetail = response.ContractIdentifiyingNames.Find(p => p.IdentifyingName.Equals(icc.IdentifyingName));

              ppContract.IsParticipating = true;
              ppContract.RegisteredOwnSurgery = ppdetail.RegisteredOwnSurgery;
            }
            
            contractResult.ContractsOnlineState.Add(ppContract);
          }
        }

        if (FavCheck)
        {
          // Null when contract is not among the catalogued requested contracts; no HzV or FaV line
          // is then added.
          PatientParticipationContract feltContract = contractResult.ContractsOnlineState.Find(p => p.IdentifyingName.Equals(contract));

          if(feltContract != null)
          {
            IntegratedCareContract iccFaV = null;
            IntegratedCareContract iccHzV = null;

            // For a consultant contract the HzV side is found through ParticipationPrerequisites,
            // which may list several contract names separated by semicolons, a participating one
            // being preferred; otherwise only the first
            // patient-requestable contract is used as the FaV side.
            if (feltContract.Consultant)
            {
              // feltContract was built from a catalogue hit for this same name, so this lookup
              // finds that contract again.
              iccFaV = World.Instance.IntegratedCareContracts.getIntegratedCareContract(feltContract.IdentifyingName);
              if (!String.IsNullOrEmpty(iccFaV.ParticipationPrerequisites))
              {
                foreach (string prerequisite in iccFaV.ParticipationPrerequisites.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries))
                {
                  IntegratedCareContract iccPrerequisite = World.Instance.IntegratedCareContracts.getIntegratedCareContract(prerequisite);
                  // Example: with prerequisites "A;B", both in the catalogue and only B
                  // participating, A is taken first because iccHzV is still null, then B replaces
                  // it because it participates. If neither participates, A stays.
                  if (iccPrerequisite != null && (iccHzV == null || contractResult.ContractsParticipating.Exists(p => p.IdentifyingName.Equals(iccPrerequisite.IdentifyingName))))
                  {
                    iccHzV = iccPrerequisite;
                  }
                }
              }
            }
            else
            {
              iccHzV = World.Instance.IntegratedCareContracts.getIntegratedCareContract(feltContract.IdentifyingName);              
              if(iccHzV.PatientRequestableContracts.Count > 0)
              {
                iccFaV = World.Instance.IntegratedCareContracts.getIntegratedCareContract(iccHzV.PatientRequestableContracts[0]);
              }
            }

            // The HzV line is added only when both sides were resolved and the FaV contract has
            // software function VERT686 for the selected cost center. The line states whether the
            // HzV contract is in ContractsParticipating.
            if (iccFaV != null && iccHzV != null && iccFaV.hasSoftwareFunction(costCenter, "VERT686"))
            {
              if (contractResult.ContractsParticipating.Exists(p => p.IdentifyingName.Equals(iccHzV.IdentifyingName)))
              {
                sb.AppendLine(SR.PatientContractParticipationDialog_OnlineContractParticipationHzV + SR.PatientContractParticipationDialog_OnlineContractParticipation);
              }
              else
              {
                sb.AppendLine(SR.PatientContractParticipationDialog_OnlineContractParticipationHzV + SR.PatientContractParticipationDialog_OnlineNoContractParticipation);
              }
            }

            // Same pattern for the FaV side under VERT581; an existing FaV participation also sets
            // CancelAction on the returned result.
            if (iccFaV != null && iccHzV != null && iccFaV.hasSoftwareFunction(costCenter, "VERT581"))
            {
              if (contractResult.ContractsParticipating.Exists(p => p.IdentifyingName.Equals(iccFaV.IdentifyingName)))
              {
                sb.AppendLine(SR.PatientContractParticipationDialog_OnlineContractParticipationFaV + SR.PatientContractParticipationDialog_OnlineContractParticipation);
                contractResult.CancelAction = true;
              }
              else
              {
                sb.AppendLine(SR.PatientContractParticipationDialog_OnlineContractParticipationFaV + SR.PatientContractParticipationDialog_OnlineNoContractParticipation);
              }
            }
          }
        }
        else
        {
          // Without FavCheck, at most one HzV line is written. Participation at the patient's own
          // surgery wins over participation at another surgery, which wins over non-participation.
          // If none of the three matches, no HzV line appears. Consultant contracts get one FaV
          // line below in the same way, without the surgery split.
          if (contractResult.ContractsParticipating.Exists(p => p.IsParticipating && !p.Consultant && p.RegisteredOwnSurgery))
          {
            sb.AppendLine(SR.PatientContractParticipationDialog_OnlineContractParticipationHzV + SR.PatientContractParticipationDialog_ParticipationExistsOwnSurgery);
          }
          else if (contractResult.ContractsParticipating.Exists(p => p.IsParticipating && !p.Consultant && !p.RegisteredOwnSurgery))
          {
            sb.AppendLine(SR.PatientContractParticipationDialog_OnlineContractParticipationHzV + SR.PatientContractParticipationDialog_ParticipationExistsOtherSurgery);
          }
          else if (contractResult.ContractsNotParticipating.Exists(p => !p.IsParticipating && !p.Consultant))
          {
            sb.AppendLine(SR.PatientContractParticipationDialog_OnlineContractParticipationHzV + SR.PatientContractParticipationDialog_OnlineNoContractParticipation);
          }

          if (contractResult.ContractsParticipating.Exists(p => p.IsParticipating && p.Consultant))
          {
            sb.AppendLine(SR.PatientContractParticipationDialog_OnlineContractParticipationFaV + SR.PatientContractParticipationDialog_OnlineContractParticipation);
          }
          else if (contractResult.ContractsNotParticipating.Exists(p => !p.IsParticipating && p.Consultant))
          {
            sb.AppendLine(SR.PatientContractParticipationDialog_OnlineContractParticipationFaV + SR.PatientContractParticipationDialog_OnlineNoContractParticipation);
          }
        }   
      }

      // withMessage false suppresses the dialog only for successful checks.
      if (withMessage || contractResult.OnlineCheckFailure)
      {
        MessageDialog.Show(AppRuntime.MainWindow, sb.ToString());
      }
            
      return contractResult;
    }
    /// <summary>
    /// Returns a status code: 0 nothing matched, 1 check failed, 2 consultant participation found,
    /// 3 response lists no contracts, 4 HzV participation found, 5 prerequisite missing, 6
    /// consultant and HzV both found. The code is updated for each listed contract in response
    /// order, so later entries can overwrite earlier ones.
    /// </summary>
    private int ShowOnlineFAParticipationCheckResult(PatientParticipationWeldelorResponse response, bool withMessage = true, string participationPrerequisites = "")
    {
      int result = 0;

      StringBuilder sb = new StringBuilder();
      sb.AppendLine(SR.OnlineCheck_Result);
      sb.AppendLine();
      if (response.IsErroneous)
      {
        sb.AppendLine(SR.PatientContractParticipationDialog_OnlineCheckingFailed);
        sb.Append(SR.OnlineCheck_ErrorReason);
        sb.Append(response.ErrorMessage);
        result = 1;
      }
      else
      {
        CostCenterBase costCenter = _UserManagementService.GetSelectedCostCenter();

        if (response.ContractIdentifiyingNames.Count > 0)
        {
          // Example with participationPrerequisites "H": a response [H non-consultant with
          // VERT686, F consultant with VERT581] gives 4 after H and 6 after F. In the order [F, H]
          // it gives 2, then 6. A 5 from a missing prerequisite becomes 2 if a later consultant
          // contract with VERT581 follows.
          foreach (PatientParticipationDetailHZV pphzv in response.ContractIdentifiyingNames)
          {
            IntegratedCareContract icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract(pphzv.IdentifyingName);

            if (icc != null && icc.hasSoftwareFunction(costCenter, "VERT686"))
            {
              bool participationPrerequisitesResult = false;
              // also don't bother going through the list if there's no prerequisites
              if (!String.IsNullOrEmpty(participationPrerequisites))
              {
                string[] prerequisites = participationPrerequisites.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string prerequisite in prerequisites)
                {
                  if (response.ContractIdentifiyingNames.Exists(p => p.IdentifyingName.Equals(prerequisite)))
                  {
                    participationPrerequisitesResult = true;
                    break;
                  }
                }
              }
              else
              {
                participationPrerequisitesResult = true;
              }


              // A consultant contract that passes the prerequisite check leaves result unchanged
              // here; only the VERT581 block below sets codes for consultants.
              if (participationPrerequisitesResult)
              {
                if (!icc.Consultant)
                {
                  if (result == 2) // 2 Already exists for Consultant and wasn't found here for HzV
                  {
                    result = 6; // 6 Both exist for Consultant and HzV
                  }
                  else
                  {
                    result = 4; // 4 HzV exists
                  }
                }
              }
              else
              {
                // Keeps the text from repeating when several contracts miss their prerequisite.
                if (!sb.ToString().Contains(SR.PatientContractParticipationDialog_OnlinePatientParticipationPrerequisiteMissing))
                {
                  sb.AppendLine(SR.PatientContractParticipationDialog_OnlinePatientParticipationPrerequisiteMissing);
                }
                result = 5; // 5 HzV wouldn't be available to participate
              }
            }

            if (icc != null && icc.hasSoftwareFunction(costCenter, "VERT581") && icc.Consultant)
            {
              switch (result)
              {
                case 4:// 4 HzV exists
                case 6: // 6 Both exist for Consultant and HzV
                  result = 6; // 6 Both exist for Consultant and HzV
                  break;
                default:
                  result = 2; // 2 Already exists for Consultant
                  break;
              }
            }
          }
        }
        else
        {
          if (!sb.ToString().Contains(SR.PatientContractParticipationDialog_OnlineNoContractParticipation))
          {
            sb.AppendLine(SR.PatientContractParticipationDialog_OnlineNoContractParticipation);
          }
          // 3 is set only when the response lists no contract at all.
          result = 3;
        }
      }

      // A failed check (1) always shows the dialog; otherwise withMessage decides.
      if (withMessage || result == 1)
      {
        MessageDialog.Show(AppRuntime.MainWindow, sb.ToString());
      }

      return result;
    }
    #endregion Private Methods

    #region Dynamic DETE

    /// <summary>
    /// Opens a new legacy service for this call; the using disposes it after the result has been
    /// obtained.
    /// </summary>
    private TeilnahmeerklaerungResult InternalSendPatientParticipationToCore(TeilnahmeerklaerungRequest ParticipationReq)
    {
      using (LegacyHausarztPlus.IHausarztPlusService serv = ServiceManager.GetService<LegacyHausarztPlus.IHausarztPlusService>())
        return serv.SendPatientParticipationToCore(ParticipationReq);
    }
    public string CheckALLG1947()
    {
      // Starts empty and is replaced by whatever the legacy service returns.
      string Result = string.Empty;

      using (LegacyHausarztPlus.IHausarztPlusService serv = ServiceManager.GetService<LegacyHausarztPlus.IHausarztPlusService>())
      {
        Result = serv.CheckALLG1947();
      }

      return Result;
    }

    /// <summary>
    /// Starts the DETE process for a participation detail and returns the legacy service's reply.
    /// If the service call throws, the message is shown and null is returned; exceptions elsewhere
    /// in the method reach the caller.
    /// </summary>
    public PatientParticipation DETEStartProcess(PatientParticipationDetail ppd)
    {
      PatientParticipation pp = null;
      try
      {
        string strContractIdName = ppd.IdentifyingName;
        long lCostCenter = ppd.CostCenterId;
        // These are the participations valid today for this contract and cost center. The first
        // one matching both care provider and contract name supplies the id; otherwise 0 is sent.
        List<CareProviderParticipation> allPartiLst = Dorrezo.Evlerio.Security.CareProvider.getCareProviderParticipations(strContractIdName, lCostCenter, DateTime.Now.Date);

        long lCPPartId = 0;
        foreach (CareProviderParticipation cpp in allPartiLst)
        {
          if (cpp.CareProviderId == ppd.CareProviderID && cpp.IdentifyingContractName == ppd.IdentifyingName)
          {
            lCPPartId = cpp.CareProviderParticipationId;
            break;
          }
        }

        //HZV-TE Auswahl des ersten Hausarzt nach Quartal
        string strPhysicianAlternation = string.Empty;
        // Only these two template types show the dialog; any result other than OK leaves
        // PhysicianAlternation empty.
        if (ppd.EventTemplateType == "HZV-TE" || ppd.EventTemplateType == "Hybrid-TE")
        {
          using (lannetorDETEStartProcess lannetorStart = new lannetorDETEStartProcess())
          {
            DialogResult dr = lannetorStart.ShowDialog();
            if (dr == DialogResult.OK)
            {
              strPhysicianAlternation = lannetorStart.PhysicianAlternation;
            }
          }
        }

        // Aufrufen der Service-Methode mit der DynamicEventTemplate Id
        PatientParticipation ptpa = new PatientParticipation()
        {
          PatientId = ppd.PatientID,
          IdentifyingContractName = ppd.IdentifyingName,
          CareProviderId = ppd.CareProviderID,
          CareProviderParticipationID = lCPPartId,
          CostCenterId = ppd.CostCenterId,
          TypeOfParticipation = ParticipationType.AcknowledgeByPatient,
          ParticipationRequested = DateTime.Now,
          ParticipationFrom = null,
          PrivacyPolicyAcknowledged = DateTime.Now, //Datenschutzbelehrung ist in der PPAD zwingend zu stellen
          EventTemplateId = ppd.EventTemplateId,
          EventTemplateVersionNr = ppd.EventTemplateVersionNr,
          EventTemplateType = ppd.EventTemplateType,
          PhysicianAlternation = strPhysicianAlternation,
          LastChange = ppd.LastChange,
          HPMBearbeitungsZeitRaumVon = ppd.HandlingPeriodFrom.GetValueOrDefault(),
          HPMBearbeitungsZeitRaumBis = ppd.HandlingPeriodUntil.GetValueOrDefault(),
          SpecimenCopy = ppd.SpecimenCopy,
          SpecimenCopyHandedOver = ppd.SpecimenCopyHandedOver
        };

        // A backend failure is shown to the user as an error; pp stays null, so the method
        // returns null without throwing.
        try
        {
          using (LegacyHausarztPlus.IHausarztPlusService serv = ServiceManager.GetService<LegacyHausarztPlus.IHausarztPlusService>())
          {
            pp = serv.DETEStartProcess(ptpa);
          }
        }
        catch (Exception ex)
        {
          MessageDialog.ShowError(ex.Message);
        }

        // A start succeeds when the reply has OK true and a positive id. Only then is
        // PatientParticipationAdded raised, before the care provider refresh below.
        if (pp != null && pp.OK == true && pp.PatientParticipationId > 0)
        {
					// Event: News->PatientParticipation angelegt wurde den Menupunkt vorbereiten
					if (PatientParticipationAdded != null)
					{
						PatientParticipationAdded(this, new EventArgs());
					}
				}

        if (pp != null && pp.OK == true && pp.PatientParticipationId > 0)
        {
          using (CursorControl cursorControl = new CursorControl())
          {
            // refresh:
            CareProvider CareProv = CareProvider.FindByID(ptpa.CareProviderId);
            CareProvider SelectedCP = _UserManagementService.SelectedCareProvider;
            // The selected care provider is switched only when both providers are known and their
            // IDs differ.
            if (CareProv != null && SelectedCP != null && CareProv.ID != SelectedCP.ID)
            {
              _UserManagementService.SelectedCareProvider = CareProv;
            }
          }
        }
        else if(pp != null && pp.HasError)
        {
          // A reply that is not a success but has HasError set shows its message. ErrorMessage is
          // then cleared, so the returned object no longer carries it. A reply that is neither
          // successful nor flagged is returned without any message.
          MessageDialog.ShowError(pp.ErrorMessage);
          pp.ErrorMessage = null;
        }
      }
      catch (Exception e)
      {
        // Anything raised in the outer block, including the participation lookup and the dialog,
        // reaches the caller.
        throw e;
      }

      return pp;
    }

    /// <summary>
    /// Marks pp as cancelled by the patient at the current time and sends it. pp is changed in
    /// place, so the caller's object keeps these values even if the call fails; pp must not be
    /// null.
    /// </summary>
    public PatientParticipation DETECancelProcess(PatientParticipation pp)
    {
      PatientParticipation ptpaback = null;
      try
      {
        using (LegacyHausarztPlus.IHausarztPlusService serv = ServiceManager.GetService<LegacyHausarztPlus.IHausarztPlusService>())
        {
          pp.PatientCancellationDate = DateTime.Now;
          // An existing Terminated value is kept; every value other than the two allowed ones is
          // replaced.
          if (pp.ParticipationInfo != ParticipationInfoType.PatientCancellation && pp.ParticipationInfo != ParticipationInfoType.Terminated)
          {
            pp.ParticipationInfo = ParticipationInfoType.PatientCancellation; //in der PPAD nur diese 2 Fälle zulässig
          }
          ptpaback = serv.DETECancelProcess(pp);
          if(ptpaback != null && ptpaback.HasError)
          {
            MessageDialog.ShowError(ptpaback.ErrorMessage);
            ptpaback.ErrorMessage = null;
          }
        }
      }
      catch (Exception e)
      {
        throw e;
      }

      return ptpaback;
    }

    /// <summary>
    /// Reply errors are shown and cleared; exceptions from the service reach the caller.
    /// </summary>
    public PatientParticipation DETEGetProcessState(PatientParticipation pp)
    {
      PatientParticipation ptpaback = null;
      try
      {
        using (LegacyHausarztPlus.IHausarztPlusService serv = ServiceManager.GetService<LegacyHausarztPlus.IHausarztPlusService>())
        {
          ptpaback = serv.DETEGetProcessState(pp);

          if (ptpaback != null && ptpaback.HasError)
          {
            MessageDialog.ShowError(ptpaback.ErrorMessage);
            ptpaback.ErrorMessage = null;
          }
        }
      }
      catch (Exception e)
      {
        throw e;
      }

      return ptpaback;
    }

    /// <summary>
    /// Unlike the state query, an exception here is shown to the user and null is returned instead
    /// of being rethrown.
    /// </summary>
    public PatientParticipation DETEGetProcessResult(PatientParticipation pp)
    {
      PatientParticipation ptpaback = null;
      try
      {
        using (LegacyHausarztPlus.IHausarztPlusService serv = ServiceManager.GetService<LegacyHausarztPlus.IHausarztPlusService>())
        {
          ptpaback = serv.DETEGetProcessResult(pp);
          if (ptpaback != null && ptpaback.HasError)
          {
            MessageDialog.ShowError(ptpaback.ErrorMessage);
            ptpaback.ErrorMessage = null;
          }
        }
      }
      catch (Exception e)
      {
        MessageDialog.ShowError(e.Message);
      }

      return ptpaback;
    }

    /// <summary>
    /// Exceptions are handled as in DETEGetProcessResult: displayed, with null returned.
    /// </summary>
    public PatientParticipation DETEProcessSendConfirmation(PatientParticipation pp)
    {
      PatientParticipation ptpaback = null;
      try
      {
        using (LegacyHausarztPlus.IHausarztPlusService serv = ServiceManager.GetService<LegacyHausarztPlus.IHausarztPlusService>())
        {
          ptpaback = serv.DETEProcessSendConfirmation(pp);
          if (ptpaback != null && ptpaback.HasError)
          {
            MessageDialog.ShowError(ptpaback.ErrorMessage);
            ptpaback.ErrorMessage = null;
          }
        }
      }
      catch (Exception e)
      {
        MessageDialog.ShowError(e.Message);
      }

      return ptpaback;
    }

    /// <summary>
    /// Exceptions are rethrown here, unlike DETEProcessSendConfirmation.
    /// </summary>
    public PatientParticipation DETEProcessResultSendConfirmation(PatientParticipation pp)
    {
      PatientParticipation ptpaback = null;
      try
      {
        using (LegacyHausarztPlus.IHausarztPlusService serv = ServiceManager.GetService<LegacyHausarztPlus.IHausarztPlusService>())
        {
          ptpaback = serv.DETEProcessResultSendConfirmation(pp);
          if (ptpaback != null && ptpaback.HasError)
          {
            MessageDialog.ShowError(ptpaback.ErrorMessage);
            ptpaback.ErrorMessage = null;
          }
        }
      }
      catch (Exception e)
      {
        throw e;
      }

      return ptpaback;
    }

    public PatientParticipation DETESendParticipation(PatientParticipation pp)
    {
      PatientParticipation pparet = null;
      try
      {
        using (LegacyHausarztPlus.IHausarztPlusService serv = ServiceManager.GetService<LegacyHausarztPlus.IHausarztPlusService>())
        {
          // This method always passes an empty string as the second argument.
          pparet = serv.DETESendParticipation(pp, string.Empty);
          if (pparet != null && pparet.HasError)
          {
            MessageDialog.ShowError(pparet.ErrorMessage);
            pparet.ErrorMessage = null;
          }
        }
      }
      catch (Exception e)
      {
        throw e;
      }
      return pparet;
    }

    /// <summary>
    /// Reply errors are shown and cleared; exceptions reach the caller.
    /// </summary>
    public PatientParticipation DETEGetSpecimenCopy(PatientParticipation pp)
    {
      PatientParticipation ptpaback = null;
      try
      {
        using (LegacyHausarztPlus.IHausarztPlusService serv = ServiceManager.GetService<LegacyHausarztPlus.IHausarztPlusService>())
        {
          ptpaback = serv.DETEGetSpecimenCopy(pp);
          if (ptpaback != null && ptpaback.HasError)
          {
            MessageDialog.ShowError(ptpaback.ErrorMessage);
            ptpaback.ErrorMessage = null;
          }
        }
      }
      catch (Exception e)
      {
        throw e;
      }

      return ptpaback;
    }

    #endregion Dynamic DETE

    /// <summary>
    /// Static fee code list, one array shared by all instances, kept in the order given.
    /// </summary>
    private static string[] _PracticeFeeZiffernForQ4 = new string[] { 
            "pg01", "pg02", "pg03", 
            "80010", 
            "80030", "80030N", "80031", "80031P", "80032", 
            "80033", 
            "80033N", 
            "80034", "80035", "80036", "80037", 
            "80038", 
            "80039", "80040", "80044", "80045", "80046", "80047", "80050", 
            "80070", 
            "80091", "80092", "80093", "80094", 
            "80099"
        };
  }
}

/*
 * Builds and shows three lists of a patient's contract participations: existing participations,
 * contracts the patient could still join, and contracts the patient has denied. It reads them from
 * the contract service and the World contract catalogs, sorts them, and binds each to its own
 * UltraGrid. It then keeps row selection, tooltips, the signature checkbox and the buttons in step
 * with what is bound. The three lists are shared state, and order matters. The potential list
 * leaves out any contract already in the existing or denied list, so those two must be loaded
 * first. SetCareProviderFilter follows this order: it refreshes existing, then denied, then
 * potential.
 */
#pragma warning disable 1591

namespace Dorrezo.Evlerio.Module.Patient
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using System.Windows.Forms;

  using Dorrezo.Evlerio.Beo;
  using Dorrezo.Evlerio.Beo.Common;
  using Dorrezo.Evlerio.Beo.ContractManagement;
  using Dorrezo.Evlerio.Beo.PatientManagement;
  using Dorrezo.Evlerio.Beo.HausarztPlus;
  using Dorrezo.Evlerio.Client;
  using Dorrezo.Evlerio.Client.DocumentView;
  using Dorrezo.Evlerio.Client.Services;
  using Dorrezo.Evlerio.Module.Patient.HausarztPlus;
  using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
  using Dorrezo.Evlerio.Services.PropertyService.Common;
  using Security;
  using Security.Wrapper;

  using Infragistics.Win.UltraWinGrid;

  public partial class ContractView : SubView
  {
    #region Methoden

    /// <summary>
    /// Selects the first visible row in each of the three grids, or clears the selection and active
    /// row when a grid shows no rows. In the potential grid, rows whose contract name equals the
    /// service's temporarily selected name take precedence over the first row. Each grid's buttons
    /// are refreshed right after its selection is settled, because they read that grid's active
    /// row.
    /// </summary>
    private void SynchronizeGridSelection()
    {
      if ( !this.SelectFirstRow(this._ugExistingPatientContracts.Rows) )
      {
        this._ugExistingPatientContracts.Selected.Rows.Clear();
        this._ugExistingPatientContracts.ActiveRow = null;
      }
      // Runs only after the existing grid's active row is final. Called earlier, it would judge a
      // row that is about to change.
      this.SynchronizeCancelAndRequestParticipationButton();

      bool selectFromPrg = false;
      if ( !string.IsNullOrEmpty(this._HaService.TemporarilySelectedIdentifyingName) )
      {
        // Every visible row with a matching name is selected and activated, so if several match,
        // the last one activated ends as the active row.
        foreach ( UltraGridRow row in this._ugPatientContracts.Rows.GetFilteredInNonGroupByRows() )
        {
          if ( ((PatientParticipationDisplay)row.ListObject).IdentifyingContractName == this._HaService.TemporarilySelectedIdentifyingName )
          {
            row.Selected = true;
            row.Activate();
            selectFromPrg = true;
          }
        }
      }
      // The first-row fallback runs only when no row matched the temporary name. If the grid shows
      // no rows at all, both selection and active row are reset so the buttons below see an empty
      // grid.
      if ( !selectFromPrg && !this.SelectFirstRow(this._ugPatientContracts.Rows) )
      {
        this._ugPatientContracts.Selected.Rows.Clear();
        this._ugPatientContracts.ActiveRow = null;
      }
      // These four checks read the potential grid's freshly set selection, so they must stay after
      // the block above.
      this.SynchronizeAddParticipationButton();
      this.SynchronizeActivateParticipationButton();
      this.SynchronizeCheckBoxes();
      this.SynchronizeRibbonPrintButton();

      // The denied grid is handled last; nothing in this method depends on its selection.
      if ( !this.SelectFirstRow(this._ugDeniedContracts.Rows) )
      {
        this._ugDeniedContracts.Selected.Rows.Clear();
        this._ugDeniedContracts.ActiveRow = null;
      }
    }

    /// <summary>
    /// Shows the patient signature checkbox only when the existing grid's active row is an
    /// integrated care contract participation, and the service allows the function named by the
    /// string for the selected patient, the selected cost center and a reference date. In every
    /// other case, including a missing service, grid, row or list object, the box is hidden.
    /// </summary>
    private void SynchronizeCheckBoxes()
    {
      bool show = false;
      if ( this._HaService != null && this._ugExistingPatientContracts != null && this._ugExistingPatientContracts.ActiveRow != null  && this._ugExistingPatientContracts.ActiveRow.ListObject != null )
      {
        PatientParticipationDisplay patientInfo = (PatientParticipationDisplay)this._ugExistingPatientContracts.ActiveRow.ListObject;
        if ( patientInfo != null && patientInfo.TypeOfParticipation == ParticipationType.IntegratedCareContract )
        {
          // The reference date is the participation start if set, else the request date, else the
          // current time. For example, a participation that was only requested is checked at its
          // request date.
          DateTime achievableDate;
          if ( patientInfo.ParticipationFrom.HasValue )
          {
            achievableDate = patientInfo.ParticipationFrom.Value;
          }
          else if ( patientInfo.ParticipationRequest.HasValue )
          {
            achievableDate = patientInfo.ParticipationRequest.Value;
          }
          else
          {
            achievableDate = DateTime.Now;
          }
          show = this._HaService.CheckPatientContractSoftwareFunction(this._Document.SelectedPatient, this._UserManagementService.GetSelectedCostCenter().ID, achievableDate, "FORM944");
        }
      }
      // Visibility is assigned on every call, so a box shown for an earlier row is hidden again
      // when the new row fails any condition.
      _cbPatientSignature.Visible = show;
      if ( show && this._Document != null && this._Document.SelectedPatient != null )
      {
        // The flag is true only while Checked is assigned from the patient record. This marks the
        // change as made by the program rather than by a click.
        this._SetByPrg = true;
        this._cbPatientSignature.Checked = this._Document.SelectedPatient.PatientSignature;
        this._SetByPrg = false;
      }
    }

    /// <summary>
    /// Rebuilds the list of contracts the patient could join. Input comes from the service's
    /// matching contracts for the patient, cost center and selected care provider. Each entry is a
    /// '#'-separated string: participation type, contract name, and an optional event template id.
    /// A contract is offered only if neither the denied list nor the existing list already holds
    /// its identifying name, so both lists must be current before this runs.
    /// </summary>
    private void UpdatePotentialPatientParticipationData()
    {
      if ( _PotentialParticipationData.Count > 0 )
        _PotentialParticipationData.Clear();
      long costcenter = this._UserManagementService.GetSelectedCostCenter().ID;
      List<string> possibleContracts = this._HaService.GetMatchingPatientIntegratedCareContracts(this._Document.SelectedPatient,
                                                                                                   costcenter,
                                                                                                   this._SelectedCareProviderID);

      // cp serves only as a gate: both the integrated care and the S3C branches require it. With
      // no selected care provider ID, no entry is added. The CareProviderID stored on new rows
      // comes from the user management service, not from cp.
      CareProvider cp = null;
      if ( _SelectedCareProviderID.HasValue )
        cp = CareProvider.FindByID(_SelectedCareProviderID.Value);

      // bFemale is read once from the shared "All" property container and defaults to false when
      // the container or key is missing. When it is true, the per-contract property lookup further
      // down is skipped.
      bool bFemale = false;
      IPropertyContainer myPropContainer = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath("/HÄVG/Contracts/All/"), false);
      if ( myPropContainer != null )
        bFemale = myPropContainer.GetBoolean("DETEActivated", false);


      // Enum.Parse throws when the first part is not a ParticipationType name. RemoveEmptyEntries
      // drops empty parts, so each entry needs at least two non-empty parts for sub[1] to exist. A
      // third part, if present, pins the event template.
      foreach ( string tmp in possibleContracts )
      {
        string[] sub = tmp.Split(new string[] {"#"}, StringSplitOptions.RemoveEmptyEntries);
        ParticipationType tType = (ParticipationType)Enum.Parse(typeof(ParticipationType), sub[0]);
        string contractName = sub[1];
        string eventTemplateId = string.Empty;
        if ( sub.Length > 2 )
          eventTemplateId = sub[2];

        // Participation types other than the three listed cases fall through and add nothing.
        switch ( tType )
        {
          case ParticipationType.IntegratedCareContract: //Standard Contracts
          case ParticipationType.DisDmp:
            IntegratedCareContract icc = null;
            // Names known as module contracts are resolved through getModulContract; all others
            // through getIntegratedCareContract.
            if ( World.Instance.IntegratedCareContracts.IsModulContract(contractName) )
              icc = World.Instance.IntegratedCareContracts.getModulContract(contractName);
            else
              icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract(contractName);
            if ( icc != null && cp != null )
            {
              //existiert nicht in existing contracts und nicht in denied contracts dann rein, sonst nicht
              int indeni = this._DeniedParticipationData.FindIndex(
                delegate(DeniedContract m)
                  {
                    return (m.IdentifyingContractName.Equals(icc.IdentifyingName));
                  }
                );
              int indepi =
                this._ExistingParticipationData.FindIndex(
                  delegate(PatientParticipationDisplay m)
                    {
                      return (m.IdentifyingContractName.Equals(icc.IdentifyingName));
                    }
                  );
              if ( indeni == -1 && indepi == -1 ) //noch nicht vorhanden dann rein
              {
                PatientParticipationDisplay ppd = new PatientParticipationDisplay();
                ppd.IdentifyingContractName = icc.IdentifyingName;
                ppd.ContractName = icc.Name;
                if ( this._UserManagementService.SelectedCareProvider != null )
                  ppd.CareProviderID = this._UserManagementService.SelectedCareProvider.ID;
                this._PotentialParticipationData.Add(ppd);
              }

              //modulContract an bestehendes DISEASE anflanschen - HausarztPlus 2.0
              IntegratedCareContract modulIcc;
              // The module contract of icc is offered only when four things hold: the entry's type
              // is IntegratedCareContract, the feature provider has the module contract, the
              // module is neither denied nor existing, and the patient already has an existing
              // participation in the base contract icc.
              modulIcc = icc.GetModulContract();
              
              if ( tType == ParticipationType.IntegratedCareContract
                   && modulIcc != null
                   && 
                   Client.AppRuntime.FeatureProvider.hasContract(modulIcc.IdentifyingName) )
              {
                indeni = this._DeniedParticipationData.FindIndex(
                  delegate(DeniedContract m)
                    {
                      return (m.IdentifyingContractName.Equals(modulIcc.IdentifyingName));
                    }
                  );
                indepi =
                  this._ExistingParticipationData.FindIndex(
                    delegate(PatientParticipationDisplay m)
                      {
                        return (m.IdentifyingContractName.Equals(modulIcc.IdentifyingName));
                      }
                    );
                if ( indeni == -1 && indepi == -1 ) //noch nicht vorhanden dann rein
                {
                  if ( _ExistingParticipationData.Exists(delegate (PatientParticipationDisplay m)
                    {
                      return (m.IdentifyingContractName.Equals (icc.IdentifyingName));
                    }) )
                  {
                    PatientParticipationDisplay ppdM = new PatientParticipationDisplay ();
                    ppdM.IdentifyingContractName = modulIcc.IdentifyingName;
                    ppdM.ContractName = modulIcc.Name;
                    if (this._UserManagementService.SelectedCareProvider != null)
                      ppdM.CareProviderID = this._UserManagementService.SelectedCareProvider.ID;
                    ppdM.TypeOfParticipation = ParticipationType.IntegratedCareContract;
                    this._PotentialParticipationData.Add (ppdM);
                  }
                }
              }

              // Event template entries need meta information, at least one template, and
              // activation. Activation is either the global switch or a DETEActivated property
              // under the contract's own identifying name.
              bool pDete = false;
              if ( icc.MetaInformationDETE != null && icc.EventTemplates != null && icc.EventTemplates.Count > 0 )
              {
                if ( !bFemale )
                {
                  IPropertyContainer contractPropContainer =
                    AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath("/HÄVG/Contracts/" + icc.IdentifyingName + "/"), false);
                  if ( contractPropContainer != null )
                    pDete = contractPropContainer.GetBoolean("DETEActivated", false);
                }
                if ( bFemale || pDete )
                {
                  // Without a template id, every template is taken whose ValidUntil is before
                  // today plus 30 days and whose ValidFrom is on or after the patient's birthday.
                  // With an id, only the template with exactly that id is taken, and none if it is
                  // not found.
                  DateTime date = DateTime.Today.AddDays(30);
                  List<EventTemplate> FittinDEvents = new List<EventTemplate>();
                  if ( string.IsNullOrEmpty(eventTemplateId) )
                  {
                    FittinDEvents = icc.EventTemplates.FindAll(
                      delegate(EventTemplate e)
                        {
                          return (e.ValidUntil < date && e.ValidFrom >= this._Document.SelectedPatient.BirthDayAsDateTime);
                        }
                      );
                  }
                  else
                  {
                    EventTemplate e =
                      icc.EventTemplates.Find(
                        delegate(EventTemplate et)
                          {
                            return et.Id.Equals(eventTemplateId);
                          }
                        );
                    if ( e != null )
                      FittinDEvents.Add(e);
                  }
                  // FittinDEvents is never null at this point; only the count decides.
                  if ( FittinDEvents != null && FittinDEvents.Count > 0 )
                  {
                    foreach ( EventTemplate et in FittinDEvents )
                    {
                      // Both lookups test the contract's identifying name, not the template, so
                      // they give the same result on every pass of this loop. A denial of the
                      // contract always blocks. An existing participation blocks only when no
                      // template id was given. For example, with contract X already existing, an
                      // empty id adds nothing, while id "T1" still adds a row for T1.
                      int indexDeniedParti =
                        _DeniedParticipationData.FindIndex(
                          delegate(DeniedContract m)
                            {
                              return (m.IdentifyingContractName.Equals(icc.IdentifyingName));
                            }
                          );
                      int indexExParti =
                        _ExistingParticipationData.FindIndex(
                          delegate(PatientParticipationDisplay m)
                            {
                              return (m.IdentifyingContractName.Equals(icc.IdentifyingName));
                            }
                          );
                      if ( indexDeniedParti == -1 && (!string.IsNullOrEmpty(eventTemplateId) || indexExParti == -1) )
                      {
                        //noch nicht vorhanden dann rein
                        PatientParticipationDisplay ppc = new PatientParticipationDisplay();
                        ppc.TypeOfParticipation = ParticipationType.DisDmp;
                        ppc.IdentifyingContractName = icc.IdentifyingName;
                        // The display name joins the contract name, template display name and
                        // template type with " / ". The template id and version are stored so the
                        // row identifies one template, not just the contract.
                        ppc.ContractName = icc.Name + " / " + et.DisplayName + " / " + et.TemplateType;
                        if ( this._UserManagementService.SelectedCareProvider != null )
                          ppc.CareProviderID = this._UserManagementService.SelectedCareProvider.ID;
                        ppc.EventTemplateId = et.Id;
                        ppc.EventTemplateVersionNr = et.Versionsnummer;
                        ppc.TemplateType = et.TemplateType;
                        _PotentialParticipationData.Add(ppc);
                      }
                    }
                  }
                }
              }
            }
            break;
          // An S3C contract is offered only if it matches four inputs: the cost center, the IK
          // from the patient's insurance card, today, and the patient's age today. Its
          // ContractNumber serves as the identifying name for the denied and existing checks.
          case ParticipationType.S3C:
            Dorrezo.Evlerio.Security.S3C.S3CDataContainer s3c = World.Instance.S3CContracts.GetContract(contractName);
            if ( s3c != null && cp != null )
            {
              CostCenterBase cc = CostCenter.FindByID(costcenter);       

              if ( s3c.ContractMatchesToPatient(cc, this._Document.SelectedPatient.GetKvk().IK, DateTime.Today, this._Document.SelectedPatient.GetAgeAtSpecificDate(DateTime.Today)) )
              {
                // Kontrollabfragen
                int indeni = this._DeniedParticipationData.FindIndex(
                  delegate(DeniedContract m)
                  {
                    return (m.IdentifyingContractName.Equals(s3c.ContractNumber));
                  }
                );
                int indepi =
                  this._ExistingParticipationData.FindIndex(
                    delegate(PatientParticipationDisplay m)
                    {
                      return (m.IdentifyingContractName.Equals(s3c.ContractNumber));
                    }
                  );
                if ( indeni == -1 && indepi == -1 ) //noch nicht vorhanden dann rein
                {
                  PatientParticipationDisplay ppd = new PatientParticipationDisplay();
                  ppd.IdentifyingContractName = s3c.ContractNumber;
                  ppd.ContractName = s3c.ContractName;
                  if ( this._UserManagementService.SelectedCareProvider != null )
                    ppd.CareProviderID = this._UserManagementService.SelectedCareProvider.ID;
                  ppd.TypeOfParticipation = ParticipationType.S3C;
                  this._PotentialParticipationData.Add(ppd);
                }
              }
            }
            break;
        }
      }
      //Neu sortieren nach ArtBezeichnung (VersBezeichnung) + VertragBezeichnung (VersBezeichnung...)
      SortedList<string, PatientParticipationDisplay> tmpList = new SortedList<string, PatientParticipationDisplay>();
      foreach ( PatientParticipationDisplay p in this._PotentialParticipationData )
      {
        string key = string.Empty;
        switch ( p.TypeOfParticipation )
        {
            case ParticipationType.IntegratedCareContract:
            case ParticipationType.DisDmp:
            IntegratedCareContract prg;
            // Only getIntegratedCareContract is used here. If it returns null, the middle part of
            // the key stays empty and the entry sorts by type and name alone.
            prg = World.Instance.IntegratedCareContracts.getIntegratedCareContract(p.IdentifyingContractName);
            if ( prg != null )
            {
              key = ((int) prg.ContractType).ToString() + p.SortOrderDesc;
            }
            break;
          case ParticipationType.S3C:
            //Relevant sind die zusätzlichen Bezeichnungen in S3C nicht
            break;
        }
        tmpList.Add(((int) p.TypeOfParticipation).ToString() + "|" + key + p.ContractName, p);
      }

      // The sorted values replace the list instance, so the binding source is pointed at the new
      // list before the grid is rebound.
      this._PotentialParticipationData = new List<PatientParticipationDisplay>(tmpList.Values);
      _bsPotentialPatientContracts.DataSource = this._PotentialParticipationData;
      this._ugPatientContracts.DataBind();
      this.SynchronizeAddParticipationButton();
      this.SynchronizeActivateParticipationButton();
    }

    /// <summary>
    /// Rebuilds the patient's existing participations for the selected cost center from the
    /// contract management service, turning each into a display row. Participations whose contract
    /// is no longer found in the catalogs are skipped. Afterwards, the rows are sorted, bound, and
    /// given status tooltips.
    /// </summary>
    private void UpdateExistingPatientParticipationData()
    {
      if ( _ExistingParticipationData.Count > 0 )
      {
        _ExistingParticipationData.Clear();
      }
      foreach (
        PatientParticipation part in
          ((IContractManagementService) this._HaService).GetAllPatientParticipations(this._Document.SelectedPatient.PatientID,
                                                                                     this._UserManagementService.
                                                                                       GetSelectedCostCenter().ID, this))
      {
        PatientParticipationDisplay ppd = new PatientParticipationDisplay();
        ppd.IdentifyingContractName = part.IdentifyingContractName;
        ppd.TypeOfParticipation = part.TypeOfParticipation;
        switch ( part.TypeOfParticipation )
        {
            case ParticipationType.IntegratedCareContract:
            case ParticipationType.DisDmp:
            IntegratedCareContract icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract(part.IdentifyingContractName);
            if ( icc == null )
            {
              // continue skips the rest of the loop body, so a participation with an unknown
              // contract never reaches _ExistingParticipationData.
              continue;
            }

            //falls integracon Modulcontract, nehme DISEASE. HausarztPlus 2.0
            if (icc.IdentifyingName != part.IdentifyingContractName
              && icc.HasModulContracts && icc.GetModulContract ().IdentifyingName.Equals(part.IdentifyingContractName))
                icc = icc.GetModulContract();

            ppd.ContractName = icc.Name;
            // Template participations are always shown as DisDmp, whatever type they were stored
            // with. The template parts are added to the name only when the template id is found in
            // the contract.
            if ( part.IsDETE )
            {
              EventTemplate et = icc.EventTemplates.Find(
                delegate(EventTemplate p)
                {
                  return p.Id == part.EventTemplateId;
                }
                );
              if ( et != null )
              {
                ppd.ContractName = icc.Name + " / " + et.DisplayName + " / " + et.TemplateType;
              }
              ppd.TypeOfParticipation = ParticipationType.DisDmp;
            }
            break;
          case ParticipationType.S3C:
            Dorrezo.Evlerio.Security.S3C.S3CDataContainer data = World.Instance.S3CContracts.GetContract(part.IdentifyingContractName);
            if ( data == null )
            {
              continue;
            }
            ppd.ContractName = data.ContractName;
            break;
        }

        ppd.ParticipationFrom = part.ParticipationFrom;
        ppd.ParticipationUntil = part.ParticipationUntil;

        ppd.HandedOver = part.HandedOver;
        ppd.Received = part.Received;

        ppd.PatientParticipationId = part.PatientParticipationId;
        ppd.ParticipationRequest = part.ParticipationRequested;  
        
        ppd.Participation = part;

        // Status and bitmap come from the same four inputs, so the icon and the tooltip set below
        // describe the same state.
        ppd.ValidityStatus = ((IContractManagementService) this._HaService).GetParticipationStatus(
          ppd.ParticipationFrom,
          ppd.ParticipationUntil,
          part.ParticipationDeclined,
          part.PatientCancellationDate);

        ppd.ValidityBitmap = ((IContractManagementService) this._HaService).GetParticipationStatusBitmap(
          ppd.ParticipationFrom,
          ppd.ParticipationUntil,
          part.ParticipationDeclined,
          part.PatientCancellationDate);

        ppd.EventTemplateId = part.EventTemplateId;
        ppd.TemplateType = part.EventTemplateType;

        // The canceled-by column gets a resource text by cause. For None and the two cancellation
        // causes, StateDisplayTime takes over whenever HzVState is non-empty. For None, a declined
        // participation shows the declined text even when HzVState is set.
        switch ( part.ParticipationInfo )
        {
          case ParticipationInfoType.None:
            ppd.ParticipationCanceledBy = "";
            if ( part.ParticipationDeclined.HasValue )
            {
              ppd.ParticipationCanceledBy = SR.ContractView_ParticipationDeclined;
            }
            else
              if ( !string.IsNullOrEmpty(part.HzVState) )
                ppd.ParticipationCanceledBy = part.StateDisplayTime;
            break;
          case ParticipationInfoType.PatientCancellation:
            if ( string.IsNullOrEmpty(part.HzVState) )
              ppd.ParticipationCanceledBy = SR.ContractView_ParticipationCanceledbyPatient;
            else
              ppd.ParticipationCanceledBy = part.StateDisplayTime;
            break;
          case ParticipationInfoType.UserCancellation:
            if ( string.IsNullOrEmpty(part.HzVState) )
              ppd.ParticipationCanceledBy = SR.ContractView_ParticipationCanceledbyCareProvider;
            else
              ppd.ParticipationCanceledBy = part.StateDisplayTime;
            break;
          case ParticipationInfoType.ProxyAction:
            ppd.ParticipationCanceledBy = SR.ContractView_ByProxy;
            break;
          case ParticipationInfoType.TeamphysicianAlternation:
            ppd.ParticipationCanceledBy = SR.ContractView_PhysicianAlternation;
            break;
          default:
            ppd.ParticipationCanceledBy = "";
            break;
        }

        // The care provider name and ID are filled only for IDs above zero; otherwise both are
        // left unset.
        if ( part.CareProviderId > 0 )
        {
          ppd.CareProviderName = CareProvider.FindByID(part.CareProviderId).ToString();
          ppd.CareProviderID = part.CareProviderId;
        }

        _ExistingParticipationData.Add(ppd);
      }

      //Neu sortieren nach ArtBezeichnung (GültigVon) (VersBezeichnung) + VertragBezeichnung (VersBezeichnung...)
      SortedList<string, PatientParticipationDisplay> tmpList = new SortedList<string, PatientParticipationDisplay>();
      foreach ( PatientParticipationDisplay p in this._ExistingParticipationData )
      {
        string key = string.Empty;
        switch ( p.TypeOfParticipation )
        {
            case ParticipationType.IntegratedCareContract:
            case ParticipationType.DisDmp:
            IntegratedCareContract prg;
            prg = World.Instance.IntegratedCareContracts.getIntegratedCareContract(p.IdentifyingContractName);
            if ( prg != null )
            {
              key = ((int) prg.ContractType).ToString() + p.SortOrderDesc;
            }
            break;
          case ParticipationType.S3C:
            //Relevant sind die zusätzlichen Bezeichnungen in S3C nicht
            break;
        }

        tmpList.Add(((int) p.TypeOfParticipation).ToString() + "|" + key + p.ContractName + "|" +
                    p.PatientParticipationId.ToString().PadLeft(15, '0'), p);
      }

      this._ExistingParticipationData = new List<PatientParticipationDisplay>(tmpList.Values);
      _bsExistingPatientContracts.DataSource = this._ExistingParticipationData;
      _ugExistingPatientContracts.DataBind();

      //Status ueberschreiben, da anpassung des PatientParticipationSummaryIcons nicht moeglich
      foreach ( UltraGridRow row in _ugExistingPatientContracts.Rows )
      {
        if ( row.Cells["ValidityStatus"].Value != null )
        {
          UltraGridCell cell = row.Cells["ValidityBitmap"];
          switch ((ParticipationStatus) row.Cells["ValidityStatus"].Value)
          {
            case ParticipationStatus.Current:
              cell.ToolTipText = SR.ContractView_StatusCurrent;
              break;
            case ParticipationStatus.Past:
              cell.ToolTipText = SR.ContractView_StatusPast;
              break;
            case ParticipationStatus.Future:
              // A future participation first gets the plain future text. If its start is a
              // DateTime, that text is replaced by one built from the quarter index and year of
              // the start. Otherwise, if the canceled-by cell holds the physician alternation
              // text, that text is used.
              cell.ToolTipText = SR.ContractView_StatusFuture;
                if (row.Cells["ParticipationFrom"].Value != null &&
                    row.Cells["ParticipationFrom"].Value is DateTime)
              {
                Quarter quarter = new Quarter((DateTime) row.Cells["ParticipationFrom"].Value);
                cell.ToolTipText = string.Format(CultureInfo.CurrentCulture,
                                                 SR.ContractView_StatusActiveFuture,
                                                 (int) quarter.QuarterIndex,
                                                 quarter.Year);
                }
                else if (row.Cells["ParticipationCanceledBy"].Value != null &&
                         row.Cells["ParticipationCanceledBy"].Value.ToString() ==
                         SR.ContractView_PhysicianAlternation)
                {
                    cell.ToolTipText = SR.ContractView_PhysicianAlternation;
                }
              break;
            case ParticipationStatus.Declined:
              cell.ToolTipText = SR.ContractView_StatusDeclined;
              break;
            default:
              cell.ToolTipText = "";
              break;
          }
        }
      }
      // The cancel and request button reads the rebound existing grid, so it is refreshed only
      // after binding and tooltips.
      SynchronizeCancelAndRequestParticipationButton();
    }

    /// <summary>
    /// Reloads the current patient's denied contracts for the selected cost center and binds them.
    /// It then writes each row's contract name into the Name cell from the catalogs. A row whose
    /// contract is not found is hidden, not removed. Only IntegratedCareContract and S3C rows are
    /// handled; rows of any other type keep an empty name and stay visible.
    /// </summary>
    private void UpdateDeniedPatientParticipationData()
    {
      this._DeniedParticipationData.Clear();
      foreach ( DeniedContract dp in this._HaService.GetDeniedContracts(this.CurrentPatient.PatientID,
                                                                        this._UserManagementService.GetSelectedCostCenter
                                                                          ().ID) )
      {
        this._DeniedParticipationData.Add(dp);
      }
      _bsDeniedPatientContracts.DataSource = this._DeniedParticipationData;
      _ugDeniedContracts.DataBind();

      //Namen des entsprechenden Vertrags dranhängen    
      for ( int i = _ugDeniedContracts.Rows.Count - 1; i >= 0; i-- )
      {
        string identifierName = _ugDeniedContracts.Rows[i].Cells["IdentifyingContractName"].Value.ToString();
        switch ((ParticipationType) _ugDeniedContracts.Rows[i].Cells["TypeOfParticipation"].Value)
        {
          case ParticipationType.IntegratedCareContract:
            IntegratedCareContract icc = null;
            if ( World.Instance.IntegratedCareContracts.IsModulContract(identifierName) )
              icc = World.Instance.IntegratedCareContracts.getModulContract(identifierName);
            else
              icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract(identifierName);
            if ( icc != null ) _ugDeniedContracts.Rows[i].Cells["Name"].Value = icc.Name;
            else _ugDeniedContracts.Rows[i].Hidden = true;
            break;
          case ParticipationType.S3C:
            Dorrezo.Evlerio.Security.S3C.S3CDataContainer s3c = null;
            if ( _UserManagementService != null )
              s3c = World.Instance.S3CContracts.GetContract(this._UserManagementService.GetSelectedCostCenter(), identifierName, DateTime.Today);
            if ( s3c != null ) _ugDeniedContracts.Rows[i].Cells["Name"].Value = s3c.ContractName;
            else _ugDeniedContracts.Rows[i].Hidden = true;
            break;
        }
      }
    }

    /// <summary>
    /// Denials are loaded before potential contracts because the potential list excludes denied
    /// names. The existing list is not reloaded here, so it must already be current. The advice
    /// call tells the patient record service whether any potential contract is visible after
    /// filtering.
    /// </summary>
    private void UpdatePotentialAndDeniedParticipationData()
    {
      this.UpdateDeniedPatientParticipationData();
      this.UpdatePotentialPatientParticipationData();
      this.SynchronizeGridSelection();
      this.SynchronizeDeniedButtons();

      if ( this._Document != null && this._Document.SelectedPatient != null )
      {
        IPatientRecordService prs = ServiceManager.GetService<IPatientRecordService>();
        prs.ShowHaAdvice(this._Document.SelectedPatient.PatientID, (_ugPatientContracts.Rows.FilteredInRowCount > 0));
      }
    }

    /// <summary>
    /// Counts and picks only rows that are filtered in and not group-by rows, so hidden or filtered
    /// rows are never selected. It returns false when none are visible, and the caller then clears
    /// the selection.
    /// </summary>
    private bool SelectFirstRow(RowsCollection rows)
    {
      if ( rows.FilteredInRowCount > 0 )
      {
        UltraGridRow row = rows.GetFilteredInNonGroupByRows()[0];
        row.Selected = true;
        row.Activate();
        return true;
      }
      return false;
    }

    /// <summary>
    /// Filters the existing and potential grids to rows whose CareProviderID equals the given ID.
    /// The denied grid is filtered instead by the contract names in which that care provider
    /// participates. Every filter is cleared first, so conditions from a previous provider never
    /// build up. Existing data is refreshed before potential data, because the potential list is
    /// computed against it.
    /// </summary>
    private void SetCareProviderFilter(long careProviderID)
    {
      UltraGridBand db = _ugExistingPatientContracts.DisplayLayout.Bands[0];
      db.ColumnFilters.ClearAllFilters();
      db.ColumnFilters["CareProviderID"].FilterConditions.Add(FilterComparisionOperator.Equals, careProviderID);

      db = _ugPatientContracts.DisplayLayout.Bands[0];
      db.ColumnFilters.ClearAllFilters();
      db.ColumnFilters["CareProviderID"].FilterConditions.Add(FilterComparisionOperator.Equals, careProviderID);

      db = _ugDeniedContracts.DisplayLayout.Bands[0];
      db.ColumnFilters.ClearAllFilters();
      if (_CareProviderParticipation != null)
      {
        foreach (CareProviderParticipation cpp in _CareProviderParticipation)
        {
          if (cpp.CareProviderId == careProviderID)
          {
            db.ColumnFilters["IdentifyingContractName"].FilterConditions.Add(FilterComparisionOperator.Equals, cpp.IdentifyingContractName);
          }
        }
      }
      if (db.ColumnFilters["IdentifyingContractName"].FilterConditions.Count == 0)
      {
        //There are no entries, set impossible filter condition:
        db.ColumnFilters["IdentifyingContractName"].FilterConditions.Add(FilterComparisionOperator.Contains, "@@");
      }
      // Or lets a denied row show when its name equals any one of the provider's contracts. Under
      // And, two different equality conditions could never both hold.
      db.ColumnFilters["IdentifyingContractName"].LogicalOperator = FilterLogicalOperator.Or;
      UpdateExistingPatientParticipationData();
      UpdatePotentialAndDeniedParticipationData();
    }

    /// <summary>
    /// Builds a denial record from the row's contract name and type, plus the current patient,
    /// today's date without time, and the selected cost center, then passes it to the service. No
    /// list is reloaded here; the denial appears only after
    /// UpdatePotentialAndDeniedParticipationData re-reads denials from the service.
    /// </summary>
    private void CreateDeniedContract(PatientParticipationDisplay ppd)
    {
      DeniedContract newDeniedContract = new DeniedContract();
      newDeniedContract.IdentifyingContractName = ppd.IdentifyingContractName;
      newDeniedContract.PatientId = this.CurrentPatient.PatientID;
      newDeniedContract.DateOfDenial = DateTime.Now.Date;
      newDeniedContract.CostCenterId = this._UserManagementService.GetSelectedCostCenter().ID;

      newDeniedContract.TypeOfParticipation = ppd.TypeOfParticipation;
      this._HaService.CreateDeniedContract(newDeniedContract);
    }


    #endregion
  }
}

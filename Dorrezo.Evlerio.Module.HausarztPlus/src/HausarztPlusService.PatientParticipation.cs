/*
 * Enrols a patient in an integrated-care or S3C contract through a dialog. It records the
 * participation, updates the patient's PHR contract entry, generates IV-Scheine and opens the
 * participation documents. ShowPatientContractParticipationDialog drives the flow: it requires a
 * KVK approved in the current quarter, gathers matching contracts for a cost center (given
 * directly or taken from the selected care provider), shows PatientContractParticipationDialog and
 * builds a PatientParticipation from the user's choices. FillPatientParticipation then generates
 * the IV-Schein, opens the patient form through ShowPatientParticipationDocuments (prefilled by
 * GetPatientParticipationTEDefaultSettings) and audits the new Schein's Leistungen. The flow
 * changes the user management service's SelectedCareProvider, so later care-provider-dependent
 * calls run in that provider's context.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.HausarztPlus.PatientContractManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Module.HausarztPlus
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    public partial class HausarztPlusService : Dorrezo.Evlerio.Module.ContractManagement.ContractManagementService, IHausarztPlusService, IPrintClientService
    {
        /// <summary>
        /// Opens a window for the participation in 
        /// a patient contract for a patient
        /// </summary>
        private bool ShowPatientContractParticipationDialog(Patient patient,
                                          Ktab? ktab,
                                          CostCenterBase costCenter,
                                          CareProvider careprovider,
                                          string identifyingContractName,
                                          string caption,
                                          out bool participationsSelected,
                                          out bool hasScheine)
        {

            // Becomes true as soon as matching contracts exist, even if the user then cancels the
            // dialog; participationsSelected separately reports whether a participation was
            // actually created.
            bool returnValue = false;
            participationsSelected = false;
            hasScheine = false;
            // Stays 0 when neither a cost center nor a care provider is passed; contracts then
            // stays empty and the method returns false without showing anything.
            long costCenterID = 0;
            // Set only when contracts are looked up by care provider, and handed to the dialog.
            bool forceNonIVDefaultCostCenterParticipation = false;

            // Check if any contract matches to the patient's KVK
            if (patient.KVK == null ||
                patient.KVK.IsApproved == false ||
                patient.KVK.ApprovalDate.HasValue == false ||
                Quarter.Compare(new Quarter(patient.KVK.ApprovalDate.Value), new Quarter(DateTime.Now)) != 0)
                return false;

            // Reaching this point means the KVK exists, is approved and was approved in the
            // current quarter; a card approved in the previous quarter already returned false
            // above, with no dialog.
            try
            {
                IScheinManagementService scheinManagementService = ServiceManager.GetService<IScheinManagementService>();

                // Stays empty if neither branch below runs, which makes the method skip the dialog
                // and return false.
                List<string> contracts = new List<string>();

                if (costCenter != null)
                {
                    // Lookup by cost center alone; the care provider argument is null here.
                    contracts = this.GetMatchingPatientIntegratedCareContracts(patient,
                                                                               costCenter.ID, null);
                    // Kept as an id because later calls and the lambda used for proxy start dates
                    // filter by it.
                    costCenterID = costCenter.ID;
                }
                else if (careprovider != null)
                {
                    
                    // In case of search by careprovider - the costcenter must be determined form careprovider selection
                    // in case of singel selection the costcenter is used instead to know what to do with IV-Schein generation

                    if ( _UserManagementService.SelectedCareProvider != null &&    _UserManagementService.SelectedCareProvider.ID != careprovider.ID)
                        _UserManagementService.SelectedCareProvider = careprovider;

                   // The selected provider is switched only when one is already selected and
                   // differs. The cost center is then read from the user management service, so it
                   // belongs to the switched provider; if no provider was selected, the currently
                   // selected cost center is used unchanged.
                   costCenter = _UserManagementService.GetSelectedCostCenter();
                   costCenterID = costCenter.ID;

                    // Here the lookup is narrowed to both the derived cost center and the given
                    // care provider.
                    contracts = this.GetMatchingPatientIntegratedCareContracts(patient, costCenterID, careprovider.ID);

                    // Tells the dialog to use the non-IV default cost center participation,
                    // because the cost center was derived rather than chosen.
                    forceNonIVDefaultCostCenterParticipation = true;  
                }


                // A null or empty result skips the dialog and every follow-up step, so returnValue
                // stays false.
                if (contracts != null && contracts.Count > 0)
                {
                    returnValue = true;

                    List<PatientParticipation> oldPatientParticipations = new List<PatientParticipation>();
                    // Existing participations of this patient for the same cost center; the dialog
                    // shows them, and proxy enrolment later filters them by contract name to find
                    // earlier end dates.
                    oldPatientParticipations = base.GetAllPatientParticipations(patient.PatientID, costCenterID, AppRuntime.MainWindow as IWin32Window);

                    // These four values are copied out of the dialog inside the using block, so
                    // the post-processing below can still use them after the dialog is disposed.
                    bool displayParticipationForm = false;
                    bool careProviderChange = false;
                    bool isRequestedParticipation = false;
                    List<PatientParticipationDetailHZV> onlineParticipations = null;


                    // Stays null when the dialog is cancelled, and the post-processing block below
                    // runs only when it was set.
                    PatientParticipation participation = null;

                    using (PatientContractParticipationDialog dialog = new PatientContractParticipationDialog(patient,
                                                                                                              null,
                                                                                                              forceNonIVDefaultCostCenterParticipation,
                                                                                                              contracts,
                                                                                                              oldPatientParticipations,
                                                                                                              identifyingContractName))
                    {
                         

                        // Only an OK result creates a participation; any other result leaves
                        // participationsSelected false.
                        if (dialog.ShowDialog(CurrentWindow) == DialogResult.OK)
                        {
                            // Hides the dialog so it is not left on screen while the participation
                            // is stored under the wait cursor.
                            dialog.Hide();

                            // Shows the wait cursor for the storing steps and restores it when the
                            // block ends.
                            using (CursorControl cursorControl = new CursorControl())
                            {

                                // construct object
                                participation = new PatientParticipation();
                                // The start date is set by one of three branches: proxy
                                // participations, the six listed contract names, and all other
                                // contracts, which are recorded as requested only.
                                participation.PatientId = patient.PatientID;

                                participation.IdentifyingContractName = dialog.IdentifyingContractName;
                                participation.CareProviderParticipationID = dialog.CareProviderParticipationID;
                                // Read before the branch below because it decides how the start
                                // date is set.
                                participation.IsParticipationByProxy = dialog.IsParticipationByProxy;
                                

                                if (participation.IsParticipationByProxy)
                                {
                                    // Start date for a proxy participation comes from the care
                                    // provider's own participation start, checked against earlier
                                    // participations for the same cost center and contract name
                                    // only.
                                    participation.ParticipationFrom = GetStartDateForProxyParticipation(patient, dialog.CareProviderParticipationFrom, 
                                        oldPatientParticipations.FindAll(delegate(PatientParticipation x)
                                                                         {
                                                                             return x.CostCenterId == costCenterID && x.IdentifyingContractName == participation.IdentifyingContractName;
                                                                         }),participation.IdentifyingContractName);
                                    // Proxy participations are marked PostDPP; the AU marking
                                    // below is skipped for them.
                                    participation.ParticipationInfo = ParticipationInfoType.PostDPP;
                                    participation.PrivacyPolicyAcknowledged = DateTime.Now.Date;
                                }
                                else if (participation.IdentifyingContractName.Equals("TK_HA_IV_RH") || 
                                         participation.IdentifyingContractName.Equals("TK_FA_IV_RH") || 
                                         participation.IdentifyingContractName.Equals("BA_FA_IV_RH") || 
                                         participation.IdentifyingContractName.Equals("BA_HA_IV_RH") || 
                                         participation.IdentifyingContractName.Equals("SK_FA_IV_RH") || 
                                         participation.IdentifyingContractName.Equals("SK_HA_IV_RH"))
                                {                              
                                    // Starts today unless the contract's module meta information
                                    // gives a valid-from date, which then replaces it even if it
                                    // lies in the future.
                                    participation.ParticipationFrom = DateTime.Now.Date;
                                   
                                    participation.PrivacyPolicyAcknowledged = DateTime.Now.Date;

                                     // check whether contract has ValidFrom in future (14.6.06)
                                     IntegratedCareContract cc = World.Instance.IntegratedCareContracts.getIntegratedCareContract(participation.IdentifyingContractName);
                                     if (cc != null)
                                     {
                                         // Meta information for this cost center as of today; the
                                         // last list entry is taken, so with three entries
                                         // vec[2].ValidFrom becomes the start date.
                                         List<MetaInformation> vec = cc.GetMetaInformation(costCenter, MetaInformationType.ModulInformation, DateTime.Today);
                                         if (vec != null && vec.Count > 0)
                                             participation.ParticipationFrom = vec[vec.Count - 1].ValidFrom;
                                     }
                                }
                                else
                                {
                                    // Requested participations get no ParticipationFrom, only the
                                    // request date; this sends them to the InProcess PHR status
                                    // below and turns off IV-Schein generation later.
                                    isRequestedParticipation = true;
                                    participation.ParticipationRequested = DateTime.Now.Date;
                                    participation.PrivacyPolicyAcknowledged = DateTime.Now.Date;
                                }

                                
                                if (!participation.IsParticipationByProxy)
                                {
                                    // An end date chosen in the dialog marks the participation as
                                    // AU; proxy participations keep PostDPP and get no end date
                                    // here.
                                    if (dialog.ParticipationUntil.HasValue)
                                    {
                                        participation.ParticipationInfo = ParticipationInfoType.AU;
                                        participation.ParticipationUntil = dialog.ParticipationUntil;
                                     }
                                }

                                // create patient participation entry
                                GeneralContractInformation contract = dialog.Contract;

                                // Without a contract from the dialog, neither TypeOfParticipation
                                // nor PatientParticipationId is set, yet the PHR update and event
                                // below still run.
                                if (contract != null)
                                {
                                    // set contract type
                                    participation.TypeOfParticipation = contract.TypeOfParticipation;

                                    // DmpHZVTV participations are stored through
                                    // CreatePatientParticipation and every other type through the
                                    // S3C variant; the returned id is used for the PHR entry.
                                    if (participation.TypeOfParticipation == ParticipationType.DmpHZVTV)
                                    {
                                        participation.PatientParticipationId = CreatePatientParticipation(participation);
                                    }
                                    else
                                    {
                                        participation.PatientParticipationId = CreateS3CPatientParticipation(participation);
                                    }
                                }

                                // Set once the participation is built, whether or not a contract
                                // was available to store it.
                                participationsSelected = true;

                                // fill PHR manuel
                                if (participation.ParticipationFrom.HasValue)
                                {
                                    // Started participations (proxy and the listed contracts) go
                                    // to the PHR as Current with their start date; an explicitly
                                    // passed care provider takes precedence over the one chosen in
                                    // the dialog.
                                    UpdatePhrContractEntry(participation.PatientParticipationId,
                                                           costCenterID,
                                                           careprovider != null ? careprovider.ID : dialog.CareproviderID,
                                                           participation.PatientId,
                                                           participation.IdentifyingContractName,
                                                           participation.ParticipationFrom.Value,
                                                           ParticipationStatus.Current,
                                                           participation.TypeOfParticipation);
                                }
                                else
                                {
                                    // Only the requested branch leaves ParticipationFrom empty,
                                    // and that branch always sets ParticipationRequested, so
                                    // reading .Value here has a value.
                                    UpdatePhrContractEntry(participation.PatientParticipationId,
                                                           costCenterID,
                                                           careprovider != null ? careprovider.ID : dialog.CareproviderID,
                                                           participation.PatientId,
                                                           participation.IdentifyingContractName,
                                                           participation.ParticipationRequested.Value,
                                                           ParticipationStatus.InProcess,
                                                           participation.TypeOfParticipation);

                                }

                                // Raised after the participation is stored and the PHR entry
                                // written, so subscribers see the new state.
                                if (PatientParticipationAdded != null)
                                    PatientParticipationAdded(this, new EventArgs());

                                // Copied before the dialog is disposed, together with the next
                                // three values.
                                displayParticipationForm = dialog.DisplayParticipationForm;
                                careProviderChange = dialog.CareProviderChange;
                                onlineParticipations = dialog.OnlineParticipations;
                                // Set after the store and PHR calls; below it picks the
                                // care-provider context and is passed on for audits and forms.
                                participation.CareProviderId = dialog.CareproviderID;
                            }


                        }
                    }

                    // if this is a new enrollment and should generate ivschein, do so
                    if (participation != null)
                    {
                        // Wait cursor for Schein generation, documents and the button updates that
                        // follow.
                        using (new CursorControl())
                        {

                            // In case of selection by careprovider - careprovider dependant operations must 
                            // be called from a selection context that has the proper careprovider
                            // since the selection context for almost all ops is derived from current user at
                            // logon time.
                            CareProvider selectedCareProvider = CareProvider.FindByID(participation.CareProviderId);
                            // Switches the selection context to the participation's care provider,
                            // again only when a provider is already selected and differs.
                            if (selectedCareProvider != null && _UserManagementService.SelectedCareProvider != null  &&   selectedCareProvider.ID != _UserManagementService.SelectedCareProvider.ID )
                                _UserManagementService.SelectedCareProvider = selectedCareProvider ;

                            // get previous participation
                             CareProviderParticipation preParticipation = Security.CareProvider.getCareProviderParticipation(participation.CareProviderParticipationID);
                            // IV-Scheine are generated only for participations that already have a
                            // start date (proxy and the listed contracts). The physician-change
                            // flag is true when the contract appears among the dialog's online
                            // participations. The date is the previous care provider
                            // participation's start, or today if none is found.
                            hasScheine = FillPatientParticipation(
                                patient,
                                participation,
                                ktab,
                                costCenterID,
                                careProviderChange,
                                displayParticipationForm,
                                !isRequestedParticipation,
                                (onlineParticipations != null && onlineParticipations.Exists(delegate(PatientParticipationDetailHZV p)
                                                                                             {
                                                                                                 // The match relies on
                                                                                                 // PatientParticipationDetailHZV's Equals accepting
                                                                                                 // the contract name string.
                                                                                                 return p.Equals(participation.IdentifyingContractName);
                                                                                             })),
                                preParticipation != null ? preParticipation.ParticipationFrom.Value : DateTime.Today);

                            // Runs after the participation is filled so the advice reflects the
                            // new contract and care provider.
                            this.ShowPatientHaAdviceIfContractMatch(patient, participation.CareProviderId);
                           
                            IArribaService arribaService = ServiceManager.GetService<IArribaService>();
                            // Both button services are optional; when one is not registered, its
                            // refresh is skipped.
                            if (arribaService != null) 
                                arribaService.SetArribaButtonActivity(patient);
                            
                            IPracManService pracManService = ServiceManager.GetService<IPracManService>();
                            if (pracManService != null)
                                pracManService.SetButtonActivity(patient);

                        } 
                    }
                }

                // True whenever matching contracts existed, regardless of whether the dialog was
                // confirmed.
                return returnValue;

            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// Builds the proxy start date in three steps: the base date from
        /// GetProxyParticipationStartDate, today if any IV-Schein of the current quarter carries a
        /// block date, and finally the day after the latest end date of earlier participations when
        /// that end is later.
        /// </summary>
        private DateTime GetStartDateForProxyParticipation(Patient patient, DateTime? careproviderParticipationFrom, List<PatientParticipation> oldPatientParticipations, string identifyingName)
        {
            Quarter quarter = new Quarter(DateTime.Now);
            DateTime newStartDate = GetProxyParticipationStartDate(identifyingName, careproviderParticipationFrom);

            if (_ScheinManagementService != null)
            {
                // Loads the patient's IV-Scheine from the start of the current quarter, with only
                // the block date filled in.
                IList<IvSchein> scheine = _ScheinManagementService.GetIvScheineOfPatientAndQuarter(patient.PatientID,
                                                                                                   quarter.GetStartDate(),
                                                                                                   true,
                                                                                                   AppRuntime.MainWindow as IWin32Window,
                                                                                                   ScheinDataToLoad.BlockDate);
                // The first Schein with a block date resets the start to today; later Scheine are
                // not examined.
                foreach (IvSchein schein in scheine)
                {
                    if (schein.BlockDate.HasValue)
                    {
                        newStartDate = DateTime.Now.Date;
                        break;
                    }
                }
            }

            // An empty list leaves the date from the previous steps unchanged.
            if (oldPatientParticipations.Count > 0)
            {
                // MinValue is the sentinel for "no earlier participation has an end date".
                DateTime oldPatientParticipationUntil = DateTime.MinValue;

                foreach (PatientParticipation participation in oldPatientParticipations)
                {
                    // Keeps the latest ParticipationUntil; participations without an end date are
                    // ignored.
                    if (participation.ParticipationUntil.HasValue && participation.ParticipationUntil.Value > oldPatientParticipationUntil)
                    {
                        oldPatientParticipationUntil = participation.ParticipationUntil.Value;

                    }
                }

                // For example, if the start was reset to today and an earlier participation ends
                // in ten days, the new start becomes eleven days from today; an end already in the
                // past leaves the start untouched.
                if (oldPatientParticipationUntil != DateTime.MinValue && oldPatientParticipationUntil > newStartDate)
                {
                    newStartDate = oldPatientParticipationUntil.AddDays(1.0);
                }
            }


            // Because the end-date check runs after the block-date check, an earlier participation
            // ending later still wins over today.
            return newStartDate;
        }

        /// <summary>
        /// Gets the HausarztPlus/StructuredTreatment StartDate. 
        /// (special rules for this participations)
        /// </summary>
        private DateTime GetProxyParticipationStartDate(string identifyingName, DateTime? careproviderParticipationFrom)
        {
            // Fixed lower bound for proxy start dates; a missing care provider start returns this
            // bound.
            DateTime startDate = new DateTime(2008, 10, 1);
           
            if (careproviderParticipationFrom.HasValue)
            {
                // Compared by date only, but the later value is assigned with its time part, if
                // any.
                if (careproviderParticipationFrom.Value.Date > startDate.Date)
                    startDate = careproviderParticipationFrom.Value;
            }
                        
            return startDate;
        }

        /// <summary>
        /// Generates the IV-Schein when asked, opens the participation documents and, for a new
        /// generated Schein that is neither a care provider change nor a pre-quarter participation,
        /// audits its Leistungen; returns whether a Schein was generated.
        /// </summary>
        private bool FillPatientParticipation(Patient patient,
                                 PatientParticipation participation,
                                 Ktab? ktab,
                                 long costCenterID,
                                 bool careProviderChange,
                                 bool displayParticipationForm,
                                 bool generateIvSchein,
                                 bool checkPhysicianAlternation,
                                 DateTime date)
        {
            IvSchein ivSchein = null;

            // genDate defaults to the passed date and moves to ParticipationFrom only when that
            // start is before today and later than the passed date.
            DateTime genDate = date;
            if (participation.ParticipationFrom.HasValue)
            {
                if (participation.ParticipationFrom.Value < DateTime.Today)
                {
                    // For example, with a passed date at the start of the quarter and a start date
                    // last week, genDate becomes last week; a start date tomorrow leaves genDate
                    // unchanged.
                    if (participation.ParticipationFrom.Value > genDate)
                        genDate = participation.ParticipationFrom.Value;
                }
            }

            // The quarter of genDate decides whether the participation counts as pre-quarter.
            Quarter quarter = new Quarter(genDate);

            // True only for requested participations whose genDate falls in a quarter before the
            // current one; since they carry no start date, genDate is the passed date, so a
            // previous care provider start in an earlier quarter makes this true.
            bool isPreQuarterParticipation = participation.ParticipationRequested.HasValue &&
                                                participation.ParticipationRequested.HasValue &&
                                                participation.ParticipationRequested.Value > DateTime.MinValue &&
                                                quarter.CompareTo(new Quarter(DateTime.Now)) < 0;

            IScheinManagementService scheinService = ServiceManager.GetService<IScheinManagementService>();
            // Skipped for requested participations, leaving ivSchein null; the KVK was already
            // checked for null before the dialog.
            if (generateIvSchein)
                scheinService.GenerateIvScheineForNewPatientParticipation(participation, patient.KVK.KVKID, careProviderChange, ktab, AppRuntime.MainWindow as IWin32Window, out ivSchein);

          
            // Documents are opened before the audit, so the form gets the newly generated Schein.
            if (displayParticipationForm)
            {
                this.ShowPatientParticipationDocuments(participation,
                                                       genDate,
                                                       patient,
                                                       careProviderChange,
                                                       isPreQuarterParticipation,
                                                       costCenterID,
                                                       ivSchein,
                                                       checkPhysicianAlternation);
            }

            // do rules check if an ivschein was generated
            if (careProviderChange == false && ivSchein != null)
            {
                // Pre-quarter participations skip the audit and the insurant dialog.
                if (isPreQuarterParticipation == false)
                {
                    StringBuilder messageBuffer = new StringBuilder();
                    StringBuilder multiActionManagementHistoryLogBuffer = new StringBuilder();
                    bool showValidationError = false;

                    // regelprüfung für jede Rechnungsposition
                    List<Int64> leistungIdList = new List<Int64>();

                    // Leistungen attached to the new Schein; with none, neither the audit nor the
                    // insurant dialog runs.
                    IList<Beo.Leistungsvergabe.Leistung> leistungList = ServiceManager.GetService<Client.Services.LeistungService.ILeistungsvergabeService>().GetLeistungByScheinId(ivSchein.ScheinId, AppRuntime.MainWindow);
                    if (leistungList.Count > 0)
                    {
                        foreach (Beo.Leistungsvergabe.Leistung leistung in leistungList)
                        {
                            leistungIdList.Add(leistung.LeistungId);
                            // Each Leistung is audited in turn; the flag is overwritten on every
                            // pass, and the break keeps the first error so the loop stops there.
                            showValidationError = ProcessLeistungAudit(costCenterID, participation.CareProviderId, participation.IdentifyingContractName, patient, leistung, AccountingType.PatientParticipation, AppRuntime.MainWindow).HasErrors;

                            if (showValidationError == true)
                                break;
                        }

                        // The insurant dialog opens only when all Leistungen passed, with the ids
                        // collected along the way.
                        if (showValidationError == false)
                        {
                            DispatchType displayType = DispatchType.Postparticipation;
                            ShowInsurantParticipationDialog(costCenterID, participation.CareProviderId, participation.IdentifyingContractName, leistungIdList, displayType);
                        }
                    }
                }
            }

            // Reported to the caller as hasScheine.
            return ivSchein != null;
        }

        /// <summary>
        /// Resolves the contract for the participation type, shows the special contract messages,
        /// then opens every matching patient form, prefilled and bound to the participation data.
        /// </summary>
        private void ShowPatientParticipationDocuments(PatientParticipation participation,
                                               DateTime participationDate,
                                               Patient patient,
                                               bool careProviderChange,
                                               bool isPreQuarterParticipation,
                                               long costCenterID,
                                               IvSchein schein,
                                               bool checkPhysicianAlternation)
        {
            // Cost center and KVK feed the contract lookup, software-function checks and the
            // form's prefill.
            CostCenter cc = CostCenter.FindByID(costCenterID);
            KVK kvk = patient.GetKvk();
            GeneralContractInformation contract = null;

            switch (participation.TypeOfParticipation)
            {
                case ParticipationType.DmpHZVTV:
                    {
                        // The contract is looked up as of the start date, or the request date for
                        // requested participations.
                        IntegratedCareContract icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract(cc, participation.IdentifyingContractName,
                                                                                           (participation.ParticipationFrom.HasValue ? participation.ParticipationFrom.Value : participation.ParticipationRequested.Value));

                        // has contract the identifier for modul contract instead of original name
                        // #008493
                        if (icc != null && icc.IdentifyingName != participation.IdentifyingContractName)
                        {
                            // get modul contract
                            if (icc.HasModulContracts && icc.GetModulContract().IdentifyingName.Equals(participation.IdentifyingContractName))
                            {
                                // When the stored name belongs to the module contract rather than
                                // the main one, the module contract is used instead.
                                icc = icc.GetModulContract();
                            }
                        }

                        if (icc != null)
                        {
                            // Wraps the integrated care contract so both participation types can
                            // be handled the same way below.
                            contract = new GeneralContractInformation(icc);

                            // hausärztlich integrierte Versorgung und besonderen Sonderverträge VERE918 und VERE449 #008213
                            if (icc.hasSoftwareFunction(cc, "VERE449", kvk != null ? kvk.IK : string.Empty))
                            {
                                // The VERE449 message appears when the HPM transmission path is
                                // Global, or when the HzV contract has no module meta information
                                // for this cost center today.
                                HpmInformation hpmInformation = GetHpmInformation();
                                if (hpmInformation != null && hpmInformation.TransmissionPath == HpmTransmissionPath.Global || contract.HzVContract.hasMetaInformation(cc.ID, MetaInformationType.ModulInformation, DateTime.Today, true) == false)
                                {
                                    ShowSpecialParticipationMessage("VERE449");
                                }
                            }
                            else if (icc.hasSoftwareFunction(cc, "VERE918", kvk != null ? kvk.IK : string.Empty))
                            {
                                // Checked only when the contract does not have VERE449, so at most
                                // one of the two messages appears.
                                ShowSpecialParticipationMessage("VERE918");
                            }
                        }
                    }
                    break;
                case ParticipationType.S3C:
                    {
                        // S3C contracts are looked up by name only; other participation types
                        // leave contract null, so no form is opened.
                        Security.S3C.S3CDataContainer s3cContract = World.Instance.S3CContracts.GetContract(participation.IdentifyingContractName);
                        if (s3cContract != null)
                        {
                            contract = new GeneralContractInformation(s3cContract);
                        }
                    }
                    break;
            }


            // Without a resolved contract nothing is shown, and no error is reported either.
            if (contract != null)
            {

                IFormFactoryService formFactory = ServiceManager.GetService<IFormFactoryService>();

                // Empty means no form; each accepted form info below overwrites both values.
                string uniqueFormName = string.Empty;
                DateTime validFrom = DateTime.Now;

                IFormInfoService formInfoService = ServiceManager.GetService<IFormInfoService>();
                // If either service is missing, the method ends silently without the not-found
                // error.
                if (formInfoService != null && formFactory != null)
                {
                    // Asks for forms intended for patients, for the contract's identifying name,
                    // valid today.
                    FormInfo[] formInfos = formInfoService.GetFormInfoByRequest(new FormInfoRequest { IdentifyingName = contract.IdentifyingName, IsIntendedToPatients = true, Date = DateTime.Today });
                    if (formInfos != null && formInfos.Length > 0)
                    {
                        // Every form info that passes the filter opens its own form, one after
                        // another.
                        foreach (FormInfo info in formInfos)
                        {
						
							// Pre-quarter participations open forms only for the six listed
							// contracts; all other participations open every form found.
							if (participation.IdentifyingContractName.Equals("TK_HA_IV_RH") || 
						         participation.IdentifyingContractName.Equals("TK_FA_IV_RH") || 
						         participation.IdentifyingContractName.Equals("BA_FA_IV_RH") || 
						         participation.IdentifyingContractName.Equals("BA_HA_IV_RH") || 
						         participation.IdentifyingContractName.Equals("SK_FA_IV_RH") || 
						         participation.IdentifyingContractName.Equals("SK_HA_IV_RH") 
						         || isPreQuarterParticipation == false)
                            {
                                uniqueFormName = info.UniqueName;
                                validFrom = info.ValidFrom;
                    
							    // #8686
								if (contract.IdentifyingName.Equals("MEDI_FA_PT_BW"))
								{	
									// Only the first IK group of the health insurance is examined.
									// Group 17 clears the form name so no form is opened; groups
									// 18, 19 and 67 replace it with fixed form definitions; any
									// other group keeps the form from the form info.
									IUserManagementService userManagementService = ServiceManager.GetService<IUserManagementService>();
									MainHealthInsurance healthInsurance = contract.HzVContract.GetMainHealthIkWithGroup(userManagementService.GetSelectedCostCenter(), kvk.IK);
									if (healthInsurance != null && healthInsurance.HasIkGroup(DateTime.Today))
									{
										if (healthInsurance.IkGroups[0].IKGroup.Id.Equals(17)) //TK
										{
											uniqueFormName = string.Empty; 
										}
										else if (healthInsurance.IkGroups[0].IKGroup.Id.Equals(18)) //BKK_Ixdalin
										{
											uniqueFormName = FormularDefinitions.TK_FA_PT_BW_TERev2.UniqueName;  
											validFrom = FormularDefinitions.TK_FA_PT_BW_TERev2.ValidFrom;
										}
										else if (healthInsurance.IkGroups[0].IKGroup.Id.Equals(19)) // BKK_VAG
										{
											uniqueFormName = FormularDefinitions.BKK_VAG_FA_PT_BW_TE_Rev14.UniqueName;  
											validFrom = FormularDefinitions.BKK_VAG_FA_PT_BW_TE_Rev14.ValidFrom;
										}
										else if (healthInsurance.IkGroups[0].IKGroup.Id.Equals(67)) // BKK_GWQ
										{
											uniqueFormName = FormularDefinitions.BKK_GWQ_FA_PT_BW_TE_Rev2.UniqueName;  
											validFrom = FormularDefinitions.BKK_GWQ_FA_PT_BW_TE_Rev2.ValidFrom;
										}
									}
								}
                                
                                // An empty name, as left by group 17, skips creating the form.
                                if (string.IsNullOrEmpty(uniqueFormName) == false)
                                {
                                    // Looked up for the form binding; it may be null, and the
                                    // binding receives it as it is.
                                    CareProvider careProvider = CareProvider.FindByID(participation.CareProviderId);

								    #region setzen der TE-Vordaten
								    // 18.02.10 vordaten für die TE für alle verfügbaren icfs übergeben setzen
							        DataContext dc = GetPatientParticipationTEDefaultSettings(cc, patient, contract.HzVContract, uniqueFormName, validFrom, checkPhysicianAlternation, DateTime.Today, careProviderChange);
								    #endregion

                                    // adjust form name and valid from for background printing if applicable
							        AdaptIcfFormForBackgroundPrintSettings(ref uniqueFormName, ref validFrom);

                                    // The form is bound to the patient, care provider and, where
                                    // present, the contract and Schein, prefilled with the data
                                    // context, writes a PHR entry when saved, and is shown as a
                                    // sub-view.
                                    formFactory.CreateForm(From.TemplateIdentifiedBy(uniqueFormName, validFrom)
                                                         .WithBinding<Patient>(patient)
                                                         .WithBinding<CareProvider>(careProvider)
                                                         .WithOptionalBinding<IntegratedCareContract>(contract.HzVContract)
                                                         .WithOptionalBinding<IvSchein>(schein)
                                                         .WithPrefilledData(dc)
                                                         .WhenSavedCreatesPhrEntry()
                                                         .DisplayedAsSubView()).ShowView();
                                }
                            }
                        }
                        // Returns after the loop even if no form passed the filter or every name
                        // was cleared, so the not-found error below only appears when the query
                        // found nothing.
                        return;
                    }

                    // Shown when no form info exists for the contract.
                    MessageDialog.ShowError(AppRuntime.MainWindow, SR.AdditionalPatientDataView_DocumentNotFound);
                }
            }
        }

        /// <summary>
        /// 18.02.10
        /// Vordaten für die TE-Seite 1 am PC vorbelegen, abhängig von der zugehörigen IK-der KV
        /// </summary>
        public DataContext GetPatientParticipationTEDefaultSettings(CostCenterBase cc, Patient patient, IntegratedCareContract icc, string icfName, DateTime icfValidFrom, bool checkPhysicianAlternation, DateTime participationDate, bool careProviderChange)
        {
            // Returns an empty data context when the cost center or patient is null, so the form
            // opens without prefilled data.
            DataContext dc = new DataContext();
            // verwendete Vordaten setzen
            if (cc != null && patient != null)
            {
                // Two-digit year format, for example 05.03.24 rather than 05.03.2024.
                dc.SetData("Datum", participationDate.ToString("dd.MM.yy"));

                // Physician-change boxes are considered only for contracts with software function
                // VERT890, and only if the online check below confirms participation.
                bool AzwnMarkieren = (icc != null && icc.hasSoftwareFunction(cc, "VERT890"));
                if (AzwnMarkieren)
                {
                // 28.02.2015, Hinweis RE: C002.26071 vom 22.12.2014: Bei Arztwechsel im Quartalsverlauf standardmäßig "ankreuelen" 
                    PatientParticipationContractResult PatientParticipationContractResult = DoOnlinePatientParticipationCheck(DateTime.Today, patient, false, true, false, string.Empty);
                        // A null check result, or the contract listed among those not
                        // participating, clears the flag so no physician-change box is set.
                        if ((PatientParticipationContractResult == null) || (PatientParticipationContractResult.ContractsNotParticipating.Exists(delegate(PatientParticipationContract p) { return p.IdentifyingName.Equals(icc.IdentifyingName); })))
                        {
                            AzwnMarkieren = false;
                        }
                }

                // je nach Formularversion die checkbox für einen Arztwechel markieren
                if (AzwnMarkieren)
                {
                    // Field names differ by form, and this switch is case-sensitive; unlisted
                    // forms get no physician-change fields.
                    switch (icfName)
                    {
                        case "CO_DE_BKK_BW_HZV_Teilnahmeerklaerung_Patient":
                        case "CO_DE_BKK_SPECTRUM_HZV_Teilnahmeerklaerung_Patient":
                        case "CO_DE_BKK_VAG_Teilnahmeerklaerung_Patient":
                        case "CO_DE_Ixdalin_BKK_Teilnahmeerklaerung_Patient":
                        case "CO_DE_IKK_CL_BW_HZV_Teilnahmeerklaerung_Patient":
                        case "CO_DE_LKK_BW_HZV_Teilnahmeerklaerung_Patient":
                        case "DORREZO_BBW_Ixdalin_Teilnahmeerklaerung_Patient":
                        case "DORREZO_BBW_VAG_Teilnahmeerklaerung_Patient":
                        case "CO_DE_EK_BW_HZV_Teilnahmeerklaerung_Patient":
                        case "DORREZO_IKK_CL_BW_HZV_Teilnahmeerklaerung_Patient":
                        case "DORREZO_RV_KBS_BW_HZV_Teilnahmeerklaerung_Patient":
                        case "CO_DE_BKK_VAG_HE_Teilnahmeerklaerung_Patient":
                        case "CO_DE_OnlineVariante_A_Teilnahmeerklaerung_Patient":
                        case "CO_DE_BKK_IXDALIN_BW_Teilnahmeerklaerung_Patient":
                            // The flag is written as the bool's string, "True" or "False", into
                            // all four checkbox fields.
                            dc.SetData("Arztwechsel", checkPhysicianAlternation.ToString());
                            dc.SetData("Arztwechsel2", checkPhysicianAlternation.ToString());
                            dc.SetData("Arztwechsel3", checkPhysicianAlternation.ToString());
                            dc.SetData("Arztwechsel4", checkPhysicianAlternation.ToString());
                            break;
                        case "CO_DE_AWH_01_Teilnahmeerklaerung_Versicherte":
                            // This form uses lowercase field names and only two checkboxes.
                            dc.SetData("arztwechsel", checkPhysicianAlternation.ToString());
                            dc.SetData("arztwechsel2", checkPhysicianAlternation.ToString());
                            break;
                        default:
                            break;
                    }
                }

                // Date and timing fields are set only when a contract is given; these names are
                // compared ignoring case, unlike the switch above.
                if (icc != null)
                {
                    // 18.02.10, Mail der KV-BW: Vordaten
                    if (string.Compare(icfName, "DORREZO_ABWHV_Teilnahmeerklaerung_Versicherte", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        // DORREZO_ABWHV Formular
                        dc.SetData("AktuellesDatum", participationDate.ToShortDateString());
                        // The date is written in the current culture's short date format, unlike
                        // the fixed two-digit format of "Datum".
                        dc.SetData("AktuellesDatum2", participationDate.ToShortDateString());

                        // ZP für Arztwechsel
                        if ( careProviderChange )
                            dc.SetData("Zeitpunkt", "Arztwechsel");
                        else
                            dc.SetData("Zeitpunkt", "Ersteinschreibung");

                    }
                    else if (string.Compare(icfName, "CO_DE_AWH_01_Teilnahmeerklaerung_Versicherte", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        // Field names for this form differ from those of the form above, though
                        // the values are the same.
                        dc.SetData("aktDatum1", participationDate.ToShortDateString());
                        dc.SetData("aktDatum2", participationDate.ToShortDateString());
                        // ZP für Arztwechsel
                        if ( careProviderChange )
                            dc.SetData("Zeitpunkt", "Arztwechsel");
                        else
                            dc.SetData("Zeitpunkt", "Ersteinschreibung");

                    }
                }
            }
            // Holds only the fields that matched the form name; fields that were not set are not
            // in it.
            return dc;
        }

        /// <summary>
        /// Displays a special Message for two special values
        /// VERE449 or VERE918
        /// </summary>
        public void ShowSpecialParticipationMessage(string aka)
        {
            // Any other value shows nothing.
            switch (aka)
            {
                case "VERE449":
                    {
                        MessageDialog.Show(AppRuntime.MainWindow, SR.SpecialMessageVERE449);
                    }
                    break;
                case "VERE918":
                    {
                        MessageDialog.Show(AppRuntime.MainWindow, SR.SpecialMessageVERE918);
                    }
                    break;
            }
        }

        /// <summary>
        /// Adapts an ICF form for print settings of the HausarzPlus modul like background printing
        /// </summary>
        public void AdaptIcfFormForBackgroundPrintSettings(ref string icfName, ref DateTime icfValidFrom)
        {
            // The printing settings may return a replacement form for background printing; null
            // leaves both references unchanged.
            var icf = _PrintingSettingsService.AdaptIcfFormForBackgroundPrintSettings(icfName, icfValidFrom);
            if (icf != null)
            {
                // Name and valid-from are replaced together so they always describe the same form
                // version.
                icfName = icf.UniqueName;
                icfValidFrom = icf.ValidFrom;
            }
        }
    }
}

/*
 * Drives the patient-context aid search. It loads the current patient's historic aid prescriptions
 * into the view's tree lookup, fills the results view when the aids node or a prescription child
 * node is activated, and builds a repeat prescription from the selected prescription. The selected
 * prescription is read back from the view lookup each time, so a prescription node must be active
 * for the prescription paths to do anything. When a prescription has no aid ids, or its aid query
 * yields nothing, packages from the medicament prescription service are shown instead. A
 * successful save elsewhere reloads the prescription list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorrezo.Evlerio.Module.Aid.Model;
using Dorrezo.Evlerio.Services.Medication.Common;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Common.Services;
using AidPrescriptionSavedEventArgs = Dorrezo.Evlerio.Client.Services.Aids.AidPrescriptionSavedEventArgs;

namespace Dorrezo.Evlerio.Module.Aid.Presenter.Patient
{
    internal class AidSearchPresenterPatient : AidPresenter
    {
        private readonly IAidSearchViewPatient _View;

        internal AidSearchPresenterPatient(IAidSearchViewPatient view)
            : base(view)
        {
            _View = view;
        }

        /// <summary>
        /// The base handler always runs first. The reload is skipped for a null argument and for a
        /// key that the base check reports as the flyout parent sub view.
        /// </summary>
        protected override void OnPrescriptionSaved(object sender, AidPrescriptionSavedEventArgs e)
        {
            base.OnPrescriptionSaved(sender, e);

            if (e == null)
            {
                return;
            }

            if (CheckIsKeyRepresentingFlyoutParentSubView(e.PrescriptionKey))
            {
                return;
            }
            OnLoadCatalogInputControl();
        }

        /// <summary>
        /// The lookup is null when the view's current search input is not the patient catalog
        /// control. The query still runs in that case, but its result is dropped.
        /// </summary>
        internal void OnLoadCatalogInputControl()
        {
            AidPrescription[] prescriptions = GetHistoricAidPrescriptions();
            if (_View.HistoricAidPrescriptionsLookup != null)
            {
                _View.HistoricAidPrescriptionsLookup.Set(prescriptions);
            }
        }

        private AidPrescription[] GetHistoricAidPrescriptions()
        {
            AidPrescriptionsQueryByCurrentPatient query = new AidPrescriptionsQueryByCurrentPatient();
            return query.Execute();
        }

        internal void OnAidsOfPatientNodeActivated()
        {
            // get aid-hierarchy results (so all aids are returned which are parents of relevant aids):
            AidsQueryByCurrentPatient query = new AidsQueryByCurrentPatient();
            // The hierarchy step is given the ids the query asked for, so the results keep the
            // requested aids together with their parent entries.
            AidResult[] hierarchicResults = query.Execute().ToAidResults().GettingOnlyExactlyRequestedItemsResolvingHierarchyStructure(query.GetIdsOfAidsToRequest());

            if (_View.ResultsView != null)
            {
                _View.ResultsView.Set(hierarchicResults);

                _View.ResultsView.ProducerNameVisible = true;
                _View.ResultsView.ProductNameVisible = true;
                _View.ResultsView.ProductTypeNameVisible = true;

                // Unlike the surgery list, Amount is never filled here, so the amount column is
                // left as it is and sorting is by product only.
                _View.SortResults(AidSearchType.Product);
            }
        }

        /// <summary>
        /// Fills the results for the prescription selected in the tree. Without a selection it
        /// returns and leaves the current results unchanged.
        /// </summary>
        internal void OnAidPrescriptionsOfPatientChildNodeActivated()
        {
            if (GetCurrentlySelectedAidPrescription() == null)
            {
                return;
            }
            // Becomes true only when the rows come from service packages. Those rows carry just a
            // product name and a taking plan.
            bool isHmiNew = false;

            // Starts empty, so a prescription whose aid ids are present but whose query returns
            // nothing still reaches the package fallback below.
            AidResult[] results = new List<AidResult>().ToArray();
            if (GetCurrentlySelectedAidPrescription().AidIds != null  && GetCurrentlySelectedAidPrescription().AidIds.Count > 0)
            {
                AidsQueryByAidPrescription query = new AidsQueryByAidPrescription(GetCurrentlySelectedAidPrescription());

                // get aid-hierarchy results (so all aids are returned which are parents of relevant aids):
                results = query.Execute().ToAidResults().GettingOnlyExactlyRequestedItemsResolvingHierarchyStructure(query.GetIdsOfAidsToRequest());
            }

            // Fallback: no aid ids, or the aid query gave no rows. The prescription is then
            // fetched by its ID, and each package becomes a row with only ProductName and
            // TakingPlan set.
            if (GetCurrentlySelectedAidPrescription().AidIds == null || GetCurrentlySelectedAidPrescription().AidIds.Count == 0 || results == null || results.Length == 0)
            {
                IMedicamentPrescriptionService medicationPrescriptionService = ServiceManager.GetService<IMedicamentPrescriptionService>();
                if (medicationPrescriptionService != null)
                {
                    GetFormularPrescriptionResponse response =
                        medicationPrescriptionService.GetPrescription(new GetPrescriptionByIdRequest { PrescriptionGuid = GetCurrentlySelectedAidPrescription().ID });
                    if (response != null && response.Packages != null && response.Packages.Length > 0)
                    {
                        List<AidResult> aidResults = new List<AidResult>();

                        foreach (PrescriptionPackage package in response.Packages)
                        {
                            AidResult aidResult = new AidResult();
                            aidResult.ProductName = package.PackageName;
                            aidResult.TakingPlan = package.TakingPlan;

                            aidResults.Add(aidResult);
                        }
                        results = aidResults.ToArray();
                        isHmiNew = true;
                    }
                }
            }

            // If the fallback finds no packages, results is still the empty array from the start
            // and the view is cleared. It is null only when the hierarchy step returned null.
            if (results != null)
            {
                _View.ResultsView.Set(results);
            }
            
            // Package rows have no producer or product type, so those columns are hidden for them.
            // Aid rows show all three columns.
            _View.ResultsView.ProducerNameVisible = !isHmiNew;
            _View.ResultsView.ProductNameVisible = true;
            _View.ResultsView.ProductTypeNameVisible = !isHmiNew;

            _View.SortResults(AidSearchType.Product);
        }

        /// <summary>
        /// Reads the Tag of the tree's active node through the lookup. The result is null when that
        /// node is a root node or when nothing is active.
        /// </summary>
        private AidPrescription GetCurrentlySelectedAidPrescription()
        {
            return _View.HistoricAidPrescriptionsLookup.GetSelected();
        }

        /// <summary>
        /// Returns true only when the selected prescription has packages, the medication service
        /// exists, creation succeeded and was not cancelled for actions. Every other path returns
        /// false, including a missing medicament prescription service.
        /// </summary>
        internal bool CreateRepeatPrescription()
        {
            bool retVal = false;
            AidPrescription prescription = GetCurrentlySelectedAidPrescription();
            if (prescription == null)
            {
                return false;
            }
            IMedicamentPrescriptionService medicationPrescriptionService = ServiceManager.GetService<IMedicamentPrescriptionService>();
            if (medicationPrescriptionService != null)
            {
                GetFormularPrescriptionResponse response = medicationPrescriptionService.GetPrescription(new GetPrescriptionByIdRequest() { PrescriptionGuid = prescription.ID });
                if (response != null && response.Packages != null && response.Packages.Length > 0)
                {
                    Dorrezo.Evlerio.Client.Services.Medication.Package prescriptionPackage;
                    List<Dorrezo.Evlerio.Client.Services.Medication.Package> packages = new List<Dorrezo.Evlerio.Client.Services.Medication.Package>();
                    // Each stored package is copied into a new client package. The package name
                    // fills both PackageName and Description, and every package requests the
                    // auxiliary prescription formular type.
                    for (int i = 0; i < response.Packages.Length; i++)
                    {
                        prescriptionPackage = new Dorrezo.Evlerio.Client.Services.Medication.Package();
                        prescriptionPackage.Amount = response.Packages[i].Amount;
                        prescriptionPackage.AutIdem = response.Packages[i].AutIdem;
                        prescriptionPackage.PackageAmount = response.Packages[i].PackageAmount;
                        prescriptionPackage.PackageName = response.Packages[i].PackageName;
                        prescriptionPackage.Description = response.Packages[i].PackageName;
                        prescriptionPackage.Pcn = response.Packages[i].PCN;
                        prescriptionPackage.PrescriptionIndex = response.Packages[i].PrescriptionIndex;
                        prescriptionPackage.RebatesCategory = response.Packages[i].RebatesCategory;
                        prescriptionPackage.RebatesContractIdentifier = response.Packages[i].RebatesContractIdentifier;
                        prescriptionPackage.RequestedFormularType = Dorrezo.Evlerio.Client.Services.Medication.PrescriptionFormularType.AuxiliaryPrescriptionFormular;
                        prescriptionPackage.TakingPlan = response.Packages[i].TakingPlan;
                        Dorrezo.Evlerio.Client.Services.Medication.PrescriptionPackageType prescriptionPackageType = Dorrezo.Evlerio.Client.Services.Medication.PrescriptionPackageType.None;
                        // The service's package type is mapped to the client enum by name. A name
                        // that the client enum lacks falls back to AlternativeInformation.
                        if (Enum.TryParse(response.Packages[i].Type.ToString(), out prescriptionPackageType))
                        {
                            prescriptionPackage.Type = prescriptionPackageType;
                        }
                        else
                        {
                            prescriptionPackage.Type = Dorrezo.Evlerio.Client.Services.Medication.PrescriptionPackageType.AlternativeInformation;
                        }

                        prescriptionPackage.SetRecipe7Tag = true;
                        packages.Add(prescriptionPackage);
                    }
                    // Context flags passed with the request; the medication service reads them.
                    Dorrezo.Fxr.Foundation.DataContext ctx = new Dorrezo.Fxr.Foundation.DataContext();
                    ctx.SetData("hilfsmittel", "1");
                    ctx.SetData("hilfsImpf", "1");

                    // Most product checks are switched off, while the open-auxiliary and
                    // open-recipe checks stay on. Containers are created but not saved. The
                    // request is marked as a repeat prescription for the stored prescription's
                    // patient, dated now.
                    Dorrezo.Evlerio.Client.Services.Medication.CreatePrescriptionRequest createPrescriptionRequest = new Dorrezo.Evlerio.Client.Services.Medication.CreatePrescriptionRequest()
                    {
                        AllowOutOfSale = false,
                        AllowRecall = false,
                        CheckCheaperPackagesRequested = false,
                        CheckClinicSizePackages = false,
                        CheckFormularTypes = false,
                        CheckIsAuxiliaryPrescriptionOpen = true,
                        CheckIsRecipePrescriptionOpen = true,
                        CheckLifestyle = false,
                        CheckNegative = false,
                        CheckRebatesCategories = false,
                        CreateFormularContainers = true,
                        Packages = packages.ToArray(),
                        PatientID = response.PatientId.Value,
                        ReferenceDate = DateTime.Now,
                        SavePrescriptionContainers = false,
                        SetAutIdem = true,
                        ThrowPackagePrescriptionRequested = true,
                        Type = Dorrezo.Evlerio.Client.Services.Medication.PrescriptionRequestType.PrescriptionFormular,
                        IsRepeatPrescription = true,
                        SetRecipe7Tag = true,
                        Context = ctx
                    };

                    Dorrezo.Evlerio.Client.Services.IMedicationService medicationService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IMedicationService>();
                    if (medicationService != null)
                    {
                        Dorrezo.Evlerio.Client.Services.Medication.CreatePrescriptionResponse createPrescriptionResponse = medicationService.CreatePrescription(createPrescriptionRequest);
                        // A null response or any state other than Succeeded counts as failure.
                        if (createPrescriptionResponse == null ||
                            createPrescriptionResponse.State != Dorrezo.Evlerio.Client.Services.Medication.ResultCode.Succeeded)
                        {
                            return false;
                        }
                        // A successful response can still be cancelled because it requires
                        // actions. Those actions are processed without user interaction, and the
                        // call reports false.
                        if (createPrescriptionResponse.CanceledForActions == true)
                        {
                            this.ProcessResponseActions(createPrescriptionResponse.Actions);
                            return false;
                        }
                        retVal = true;
                    }
                }
            }
            return retVal;
        }
        /// <summary>
        /// Walks the actions in order and skips null entries. A null array counts as empty.
        /// </summary>
        protected void ProcessResponseActions(Dorrezo.Evlerio.Client.Services.Medication.CreatePrescriptionResponseAction[] actions)
        {
            Dorrezo.Evlerio.Client.Services.Medication.CreatePrescriptionResponseAction action;

            int actionsLength = actions == null ? 0 : actions.Length;
            for (int i = 0; i < actionsLength; i++)
            {
                action = actions[i];
                if (action == null)
                {
                    continue;
                }

                // DefiniteShowFormular is passed over and the next action is handled.
                // IndefiniteShowAuthorizationForm stops processing of all remaining actions. Any
                // other type throws NotImplementedException.
                switch (action.Type)
                {
                    // no popup should be shown as this is no interactive senario
                    case Dorrezo.Evlerio.Client.Services.Medication.CreatePrescriptionResponseActionType.DefiniteShowFormular:
                    {
                        break;
                    }
                    case Dorrezo.Evlerio.Client.Services.Medication.CreatePrescriptionResponseActionType.IndefiniteShowAuthorizationForm:
                    {
                        return;
                    }
                    default:
                    {
                        throw new NotImplementedException("new type?");
                    }
                }
            }
        }
    }
}

/*
 * Connects the aid search window to the aid catalog service and the medication service. Searches
 * and catalog clicks fetch a filter from the view, query the catalog service, and push the results
 * back into the view with matching sort order and column visibility. Prescribing checks that a
 * patient is open and a result is selected, then turns the selected result into a medication
 * package and sends one prescription request. The formular type comes from a menu choice held only
 * for one call, then from the open prescription, then Kv. A prescription-saved handler is
 * subscribed at construction and removed again in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.Aids;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Services.Catalogs.Contract.Aid;
using Dorrezo.Evlerio.Module.Aid.Model;
using Dorrezo.Evlerio.Module.Aid.Presenter;
using Dorrezo.Common.Services;
using IAidService = Dorrezo.Evlerio.Services.Catalogs.Contract.Aid.IAidService;
using CreatePrescriptionRequest = Dorrezo.Evlerio.Client.Services.Medication.CreatePrescriptionRequest;
using PrescriptionFormularType = Dorrezo.Evlerio.Client.Services.Medication.PrescriptionFormularType;

namespace Dorrezo.Evlerio.Module.Aid
{
    /// <summary>
    /// Every constructor chains to the parameterless one, so the prescription-saved subscription is
    /// made exactly once per instance whichever overload is used.
    /// </summary>
    public class AidPresenter : IDisposable
    {
        IAidService _AidService = null;
        /// <summary>
        /// Resolved when the field initializer runs, before any constructor body; when no such
        /// service is registered, no event subscription is made.
        /// </summary>
        private Dorrezo.Evlerio.Client.Services.Aids.IAidService _AidClientService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.Aids.IAidService>();

        public AidPresenter()
        {
            if (_AidClientService != null)
            {
                _AidClientService.PrescriptionSaved += new EventHandler<AidPrescriptionSavedEventArgs>(OnPrescriptionSaved);
            }
        }

        /// <summary>
        /// Runs this() first, so the subscription exists before the injected catalog service
        /// replaces the lazy lookup.
        /// </summary>
        protected AidPresenter(IAidService aidService)
            : this()
        {
            _AidService = aidService;
        }

        IAidSearchView _View = null;

        GetAidsByFilterResponse _SearchResults;

        /// <summary>
        /// Stays None except while CreatePrescriptionUsingSpecificTypeOfFormular is running.
        /// </summary>
        PrescriptionFormularType _LastSelectedFormularTypeForPrescription = PrescriptionFormularType.None;

        internal AidPresenter(IAidSearchView view)
            : this()
        {
            _View = view;
        }

        /// <summary>
        /// Chains through this(view) and then this(), so the view is set before the injected
        /// service.
        /// </summary>
        internal AidPresenter(IAidService aidService, IAidSearchView view)
            : this(view)
        {
            _AidService = aidService;
        }

        /// <summary>
        /// Hides every column except the product number and then shows columns for the search type.
        /// For example, ProductNumber shows the number and product type name, while Amount, or any
        /// type not listed, shows only the product number.
        /// </summary>
        private void ToggleResultViewColumnVisibility(AidSearchType searchType)
        {
            _View.ResultsView.TakingPlanVisible = false;
            _View.ResultsView.AmountVisible = false;
            _View.ResultsView.IdVisible = false;
            _View.ResultsView.ProductNameVisible = false;
            _View.ResultsView.ProductTypeNameVisible = false;
            _View.ResultsView.ProducerNameVisible = false;
            _View.ResultsView.ProductNumberVisible = true;

            switch (searchType)
            {
                case AidSearchType.Product:
                case AidSearchType.ProductType:
                case AidSearchType.Manufacturer:
                case AidSearchType.ProductGroup:
                case AidSearchType.Location:
                case AidSearchType.SubGroup:
                    _View.ResultsView.ProductNameVisible = true;
                    _View.ResultsView.ProductTypeNameVisible = true;
                    _View.ResultsView.ProducerNameVisible = true;
                    break;
                case AidSearchType.ProductNumber:
                    _View.ResultsView.ProductTypeNameVisible = true;
                    break;
                case AidSearchType.Amount:
                    break;
            }
        }

        /// <summary>
        /// A null or empty result ends the search with a message, and the view's sort and columns
        /// are left unchanged. Otherwise results are shown, sorted by the current search type, and
        /// columns are set for it.
        /// </summary>
        public void OnSearch()
        {
            AidFilter filter = _View.GetSearchFilter();
            _SearchResults = AidService.GetAidsByFilter(new GetAidsByFilterRequest(filter));
            AidResult[] searchResults = _SearchResults.ToAidResults();

            if (searchResults == null || searchResults.Length == 0)
            {
                _View.ShowNoSearchResultsMessage(filter.SearchTerm);
                return;
            }

            // Product searches keep only rows that have a product name, so rows without one are
            // dropped before display.
            if (_View.SearchType == AidSearchType.Product)
            {
                searchResults = RemoveProductTypes(searchResults);
            }

            _View.OnSearchCompleted(searchResults);
            _View.SortResults(new[] { _View.SearchType });
            ToggleResultViewColumnVisibility(_View.SearchType);
        }

        /// <summary>
        /// Redisplays a caller-supplied result set with the same sort and column steps as OnSearch,
        /// without querying the service.
        /// </summary>
        internal void OnShowProductChanged(AidResult[] results)
        {
            _View.OnSearchCompleted(results);
            _View.SortResults(new[] { _View.SearchType });
            ToggleResultViewColumnVisibility(_View.SearchType);
        }

        /// <summary>
        /// Keeps the input order. For example, three results where one has an empty or null
        /// ProductName give a two-element array.
        /// </summary>
        AidResult[] RemoveProductTypes(AidResult[] results)
        {
            List<AidResult> filteredResults = new List<AidResult>(); ;
            foreach (var aidResult in results)
            {
                if (!String.IsNullOrEmpty(aidResult.ProductName))
                {
                    filteredResults.Add(aidResult);
                }
            }

            return filteredResults.ToArray();
        }

        /// <summary>
        /// Changes the given results in place and returns the same array.
        /// </summary>
        AidResult[] DisableBoldFormatting(AidResult[] results)
        {
            foreach (var aidResult in results)
            {
                aidResult.FormattingOptions.Bold = false;
            }

            return results;
        }

        /// <summary>
        /// Catalog loading sets its own column set: product type name and number visible, taking
        /// plan, amount, id and producer hidden, and product name left as it was.
        /// </summary>
        internal void OnCatalogLoad(AidFilter filter)
        {
            _SearchResults = AidService.GetAidsByFilter(new GetAidsByFilterRequest(filter));

            _View.ResultsView.ProductTypeNameVisible = true;
            _View.ResultsView.TakingPlanVisible = false;
            _View.ResultsView.AmountVisible = false;
            _View.ResultsView.IdVisible = false;
            _View.ResultsView.ProducerNameVisible = false;
            _View.ResultsView.ProductNumberVisible = true;
            _View.OnCatalogLoaded(_SearchResults);
        }

        /// <summary>
        /// Reloads the catalog with the filter the view currently builds.
        /// </summary>
        internal void OnCatalogNodeExpanding()
        {
            OnCatalogLoad(_View.GetSearchFilter());
        }

        internal void OnCatalogNodeClicked()
        {
            // Results are loaded only for a selected node of type ProductType; any
            // other selection, or none, clears the results.
            if (_View.SelectedAid != null && _View.SelectedAid.Type == AidType.ProductType)
            {
                // The results are always sorted and their columns set as for a Product search,
                // whatever search type the simple search tab holds.
                AidFilter filter = _View.GetSearchFilter();
                _SearchResults = AidService.GetAidsByFilter(new GetAidsByFilterRequest(filter));
                _View.ResultsView.Set(_SearchResults.ToAidResults());
                _View.SortResults(new[] { AidSearchType.Product });
                ToggleResultViewColumnVisibility(AidSearchType.Product);    
            }
            else
                _View.ResultsView.Clear();
        }

        internal void OnClearResults()
        {
            _View.ResultsView.Clear();
        }

        /// <summary>
        /// Uses the instance injected through a constructor when there is one. Otherwise it
        /// resolves the service on first access and caches it.
        /// </summary>
        protected IAidService AidService
        {
            get
            {
                if (_AidService == null)
                {
                    _AidService = Dorrezo.Common.Services.ServiceManager.GetService<IAidService>();
                }

                return _AidService;
            }
        }

        protected virtual void OnPrescriptionSaved(object sender, AidPrescriptionSavedEventArgs e)
        {
        }

        internal void OnCreatePrescription()
        {
            // The same two checks decide whether the context menu is enabled, so a menu command
            // only gets this far when both already held at menu open.
            if (!CheckIsPatientCurrentlyOpen() || !CheckIsAnyAidSelectedForPrescribing())
            {
                return;
            }

            CreatePrescriptionRequest request = CreateMedicamentPrescriptionRequest();

            // The rebate check runs only when a package exists and its rebates category has 10
            // characters once dots and spaces are removed. The message is only informational, and
            // the prescription is created either way.
            if (request.Packages.Length > 0 && !String.IsNullOrEmpty(request.Packages[0].RebatesCategory) && request.Packages[0].RebatesCategory.Replace(".", "").Replace(" ", "").Length == 10)
            {
                // Only a valid rebates category can be 10 characters long. Check if that special category is used and if so, display
                // a message, if this is VSST625.
                string regex = @"[0-9,0-9].99.99.[0-9] [0-9,0-9,0-9]";
                Regex rx = new Regex(regex);
                
                if (!rx.IsMatch(request.Packages[0].RebatesCategory))
                {
                    bool vsst625 = false;

                    var scheinService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IScheinManagementService>();

                    // The contract check needs an IvSchein, because it reads the contract name
                    // from the patient participation. With no schein service, no current schein or
                    // another schein type, vsst625 stays false.
                    if (scheinService != null && scheinService.CurrentSchein != null && scheinService.CurrentSchein is IvSchein)
                    {
                        IvSchein schein = (IvSchein)scheinService.CurrentSchein;
                        var service = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IHausarztPlusService>();
                        vsst625 = service != null && service.CheckContractSoftwareFunction(schein.PatientParticipation.IdentifyingContractName, DateTime.Now, "VSST625");
                    }

                    if (vsst625)
                    {
                        MessageBox.Show(SR.Aid_WELDELOR_VSST625_SelectProduct, "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }

            GetMedicationService().CreatePrescription(request);
        }

        /// <summary>
        /// Builds a request for a repeat prescription on the formular path. Only formular types are
        /// checked, out-of-sale items are allowed and the containers are not saved here. The
        /// patient ID is read again from the patient record service.
        /// </summary>
        CreatePrescriptionRequest CreateMedicamentPrescriptionRequest()
        {
            return new CreatePrescriptionRequest
                           {
                               AllowOutOfSale = true,
                               CheckCheaperPackagesRequested = false,
                               CheckClinicSizePackages = false,
                               CheckFormularTypes = true,
                               CheckIsAuxiliaryPrescriptionOpen = false,
                               CheckIsRecipePrescriptionOpen = false,
                               CheckLifestyle = false,
                               CheckNegative = false,
                               CheckRebatesCategories = false,
                               CreateFormularContainers = true,
                               Packages = GetSelectedAidPackages(),
                               PatientID = GetIdOfCurrentlyOpenPatient(),
                               ReferenceDate = DateTime.Now,
                               SavePrescriptionContainers = false,
                               SetAutIdem = false,
                               ThrowPackagePrescriptionRequested = true,
                               Type = PrescriptionRequestType.PrescriptionFormular,
                               IsRepeatPrescription = true,
                               SetRecipe7Tag = true
                           };
        }

        /// <summary>
        /// Yields zero or one package. An empty array makes OnCreatePrescription skip the rebate
        /// check.
        /// </summary>
        Package[] GetSelectedAidPackages()
        {
            Package package = (_View.ResultsView.GetSelected()).ConvertToMedicationPackage();

            if (package == null)
            {
                return new Package[] { };
            }
            package.RequestedFormularType = GetPrescriptionFormularTypeForAidPackagePrescription();
            return new Package[] { package };
        }

        /// <summary>
        /// Priority: the formular chosen explicitly in the menu, then the open prescription's
        /// formular when it is allowed for aids, then Kv (the form 16 prescription).
        /// </summary>
        PrescriptionFormularType GetPrescriptionFormularTypeForAidPackagePrescription()
        {
            // A non-None value can only come from one of the OnAddTo...PrescriptionFormular menu
            // commands.
            if (_LastSelectedFormularTypeForPrescription != PrescriptionFormularType.None)
            {
                return _LastSelectedFormularTypeForPrescription;
            }

            PrescriptionFormularType currentlyOpenPrescriptionFormularType = GetPrescriptionFormularTypeOfCurrentlyOpenPrescription();
            if (currentlyOpenPrescriptionFormularType.IsAllowedForAidPrescripting())
            {
                return currentlyOpenPrescriptionFormularType;
            }

            return GetDefaultPrescriptionFormularTypeForAidPrescription();
        }

        private PrescriptionFormularType GetDefaultPrescriptionFormularTypeForAidPrescription()
        {
            return PrescriptionFormularType.Kv;
        }

        private PrescriptionFormularType GetPrescriptionFormularTypeOfCurrentlyOpenPrescription()
        {
            PrescriptionFormularAccess access = new PrescriptionFormularAccess();
            return access.GetCurrentPrescriptionFormularType();
        }

        bool CheckIsAnyAidSelectedForPrescribing()
        {
            return (_View.ResultsView.GetSelected() != null);
        }

        /// <summary>
        /// Treats an ID of zero or below as no open patient.
        /// </summary>
        bool CheckIsPatientCurrentlyOpen()
        {
            long currentPatientID = GetIdOfCurrentlyOpenPatient();
            return (currentPatientID > 0);
        }

        long GetIdOfCurrentlyOpenPatient()
        {
            return GetPatientRecordService().GetCurrentPatientID();
        }

        /// <summary>
        /// In derived test presenter class, this method is overwritten in order to pass mocked version of service.
        /// </summary>
        protected virtual IPatientRecordService GetPatientRecordService()
        {
            return Dorrezo.Common.Services.ServiceManager.GetService<IPatientRecordService>();
        }

        /// <summary>
        /// In derived test presenter class, this method is overwritten in order to pass mocked version of service.
        /// </summary>
        protected virtual IMedicationService GetMedicationService()
        {
            return Dorrezo.Common.Services.ServiceManager.GetService<IMedicationService>();
        }

        /// <summary>
        /// In derived test presenter class, this method is overwritten in order to pass mocked version of service.
        /// </summary>
        protected virtual IUserManagementService GetUserManagementService()
        {
            return Dorrezo.Common.Services.ServiceManager.GetService<IUserManagementService>();
        }

        /// <summary>
        /// The three OnAddTo... handlers differ only in the formular type they force on the
        /// prescription.
        /// </summary>
        internal void OnAddToKvPrescriptionFormular()
        {
            CreatePrescriptionUsingSpecificTypeOfFormular(PrescriptionFormularType.Kv);
        }

        internal void OnAddToPrivatePrescriptionFormular()
        {
            CreatePrescriptionUsingSpecificTypeOfFormular(PrescriptionFormularType.Private);
        }

        internal void OnAddToGreenPrescriptionFormular()
        {
            CreatePrescriptionUsingSpecificTypeOfFormular(PrescriptionFormularType.Green);
        }

        /// <summary>
        /// The finally block resets the choice even when OnCreatePrescription returns early or
        /// throws. A later plain OnCreatePrescription therefore falls back to the open prescription
        /// or Kv.
        /// </summary>
        void CreatePrescriptionUsingSpecificTypeOfFormular(PrescriptionFormularType specificFormularType)
        {
            try
            {
                _LastSelectedFormularTypeForPrescription = specificFormularType;
                OnCreatePrescription();
            }
            finally
            {
                _LastSelectedFormularTypeForPrescription = PrescriptionFormularType.None;
            }
        }

        internal void OnOpenContextMenu()
        {
            SetResultsViewContextMenuEnable();
        }

        /// <summary>
        /// Enabled only when a patient with ID above zero is open and a result is selected.
        /// </summary>
        void SetResultsViewContextMenuEnable()
        {
            if (CheckIsPatientCurrentlyOpen() && CheckIsAnyAidSelectedForPrescribing())
            {
                _View.ResultsView.ContextMenuEnabled = true;
            }
            else
            {
                _View.ResultsView.ContextMenuEnabled = false;
            }
        }

        /// <summary>
        /// Uses String.Compare, which is case-sensitive, so a null key matches when the view's
        /// parent key is also null.
        /// </summary>
        protected bool CheckIsKeyRepresentingFlyoutParentSubView(string key)
        {
            return (String.Compare(key, GetFlyoutParentSubViewKey()) == 0);
        }

        string GetFlyoutParentSubViewKey()
        {
            return _View.ParentSubViewKey;
        }

        /// <summary>
        /// A new delegate for the same instance method compares equal to the one added in the
        /// constructor, so this removes that subscription.
        /// </summary>
        public void Dispose()
        {
            if (_AidClientService != null)
            {
                _AidClientService.PrescriptionSaved -= new EventHandler<AidPrescriptionSavedEventArgs>(OnPrescriptionSaved);
            }
        }
    }
}

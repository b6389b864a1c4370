/*
 * Drives a medication search window. It reads search requests from the view, validates them and
 * runs them against the medication, catalog and statistics services. It then filters the returned
 * packages by search context and binds them to the result views. Every Execute…Search method hands
 * its result to VisualizeResults, which may re-run an empty name search or offer to open a BTM, KV
 * or private prescription when the context hides every row. Selected result rows are converted by
 * GetSelectedPackages into client Package objects, which the prescription, taking-plan,
 * continuous-medication and AMTHO paths send to the medication service. ExecuteFilterSearch() and
 * OnSelectedPackageChanged queue their work on the thread pool through delegate BeginInvoke, so
 * the view is also reached from background threads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Medication.Facades;
using Dorrezo.Evlerio.Module.Medication.Search;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.FormInfo;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Core.SubView;
using Dorrezo.Evlerio.Win.Tools;
using Dorrezo.Common;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Util;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;
using Dorrezo.Evlerio.Module.Medication.Model;
using ResultCode = Dorrezo.Evlerio.Client.Services.Medication.ResultCode;
using CreatePrescriptionResponseAction = Dorrezo.Evlerio.Client.Services.Medication.CreatePrescriptionResponseAction;
using CreatePrescriptionResponseActionType = Dorrezo.Evlerio.Client.Services.Medication.CreatePrescriptionResponseActionType;
using Package = Dorrezo.Evlerio.Client.Services.Medication.Package;
using PrescriptionFormularType = Dorrezo.Evlerio.Client.Services.Medication.PrescriptionFormularType;
using Prescription = Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.Prescription;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;

namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    /// <summary>
    /// Keeps the view and service references for its whole lifetime; the constructor guards every
    /// dependency against null before storing it, and the fields are readonly afterwards.
    /// </summary>
    internal class MedicationSearchPresenter
    {
        /// <summary>
        /// Source of every sub-view (request input, results, selection, progress, error,
        /// statistics, prescriptions); most methods check the sub-views they need and throw
        /// InvalidOperationException when one is missing.
        /// </summary>
        private readonly IMedicationSearchView _View;
        /// <summary>
        /// Statistics service, used only by ExecuteFrequentPackagesSearch to fetch the most
        /// frequent packages of a cost center.
        /// </summary>
        private readonly IStatisticsService _MsTask;
        /// <summary>
        /// Medication service: builds patient-bound requests, runs package queries, creates
        /// prescriptions and continuous medications, and hides packages from the list.
        /// </summary>
        private readonly IMedicationService _MedTask;
        /// <summary>
        /// Supplies the current patient; when CurrentPatient is null, the prescription paths return
        /// false without calling any service.
        /// </summary>
        private readonly IPatientRecordService _PatientRecordTask;

        /// <summary>
        /// Built once in the constructor; it converts prescriptions to client packages for the
        /// repeat and hide paths and hides prescription data.
        /// </summary>
        private readonly Facades.PrescriptionServiceFacade _PrescriptionService;
        /// <summary>
        /// Wraps the formular service together with the layout manager; it opens new prescription
        /// windows, forwards searches to them and reports the current prescription formular type
        /// and recipe form.
        /// </summary>
        private readonly Facades.PrescriptionFormularServiceFacade _PrescriptionFormularService;
        /// <summary>
        /// Kept so ExecuteFilterSearch(request) can build a fresh PrescriptionServiceFacade for
        /// each search instead of sharing the constructor's instance.
        /// </summary>
        private readonly Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.IMedicamentPrescriptionService _MpTask;

        /// <summary>
        /// Repeat the search with removing the package size filter params.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="result"></param>
        protected bool RepeatFilterSearch(PackageDataRequest request, PackageDataResult result)
        {
            // Both strings are filled inside the guard condition below and are used only to word
            // the question dialog.
            string pzn = string.Empty;
            string packageSize = string.Empty;

            // Only a successful but empty medicament-name search qualifies, and only when its
            // filter has both a simple input value and a package-size value; every other case
            // returns false, so the caller goes on to display the result it has.
            if (result == null || request == null || !result.Successful || result.HasData || (request.Filter.SearchType != SearchType.MedicamentName)
                || string.IsNullOrEmpty(pzn = request.Filter.GetFirstSimpleInputStringFilterValue())
                || string.IsNullOrEmpty(packageSize = request.Filter.GetFirstPackageSizeFilterValue()))
            {
                return false;
            }


            // Stored options decide first: when the question is switched off, the remembered
            // decision either re-runs the search or keeps the empty result with the no-results
            // message enabled.
            using (var optionsFacade = new OptionsFacade())
            {
                if (!optionsFacade.GetShowRemovePackageSizeFilterQuestion())
                {
                    if (optionsFacade.GetRemovePackageSizeFilterDecision())
                    {
                        // The request overload runs synchronously here and displays its own
                        // result; returning true tells VisualizeResults to drop the empty result
                        // it was about to show.
                        ExecuteFilterSearch(request);
                        return true;
                    }
                    else
                    {
                        request.Filter.SetSuppressNoResultsMessage(false);
                        return false;
                    }    
                }
            }

            // When the question is switched on, the user decides; the dialog is disposed as soon
            // as the answer is known.
            using (var view = new View.RemovePackageSizeFilterQuestionDialog())
            {
                if (!((IRemovePackageSizeFilterQuestionView)view).RequestDecision(pzn, packageSize))
                {
                    // A declined question keeps the empty result but suppresses the no-results
                    // message, the reverse of the stored-decision branch above.
                    request.Filter.SetSuppressNoResultsMessage(true);
                    return false;
                }
            }

            //repeat search without packagesize
            ExecuteFilterSearch(request);

            return true;
        }

        protected bool TryGetCurrentPatientID(out long patientID)
        {
            // Without a current patient the out value is 0 and the method returns false; callers
            // treat false as a reason to skip the service call.
            Dorrezo.Evlerio.Beo.PatientManagement.Patient currentPatient = _PatientRecordTask.CurrentPatient;
            if (currentPatient == null)
            {
                patientID = 0;
                return false;
            }

            patientID = currentPatient.PatientID;
            return true;
        }

        /// <param name="view"></param>
        /// <param name="medicationsStatisticsTask"></param>
        /// <param name="medicationTask"></param>
        /// <param name="patientRecordTask"></param>
        /// <param name="medicamentPrescriptionTask"></param>
        /// <param name="prescriptionFormularTask"></param>
        /// <param name="formularInfoService"></param>
        internal MedicationSearchPresenter(IMedicationSearchView view,
            IStatisticsService medicationsStatisticsTask,
            IMedicationService medicationTask,
            IPatientRecordService patientRecordTask,
            Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.IMedicamentPrescriptionService medicamentPrescriptionTask,
            IPrescriptionFormularService prescriptionFormularTask,
            IFormInfoService formularInfoService)
            : base()
        {
            // Every dependency is required; Guard rejects a null argument before any field is
            // assigned.
            Guard.ArgumentNotNull(view, "view");
            Guard.ArgumentNotNull(medicationsStatisticsTask, "medicationsStatisticsTask");
            Guard.ArgumentNotNull(medicationTask, "medicationTask");
            Guard.ArgumentNotNull(patientRecordTask, "patientRecordTask");
            Guard.ArgumentNotNull(medicamentPrescriptionTask, "medicamentPrescriptionTask");
            Guard.ArgumentNotNull(prescriptionFormularTask, "prescriptionFormularTask");
            Guard.ArgumentNotNull(formularInfoService, "formularInfoService");

            _View = view;


            _MsTask = medicationsStatisticsTask;
            _MedTask = medicationTask;
            _PatientRecordTask = patientRecordTask;
            _MpTask = medicamentPrescriptionTask;

            // Built from the same prescription service that is stored in _MpTask.
            _PrescriptionService = new Facades.PrescriptionServiceFacade(medicamentPrescriptionTask);
            // The layout manager is read from AppRuntime at this moment and handed to the facade
            // once, together with the formular, medication and form info services.
            _PrescriptionFormularService = new Facades.PrescriptionFormularServiceFacade(AppRuntime.LayoutManager, prescriptionFormularTask, medicationTask, formularInfoService);

            // The view's search options are filled once, at construction, from the stored options;
            // the options facade is disposed right after.
            using (var optionsFacade = new OptionsFacade())
            {
                _View.SearchOptionsConsumer.Load(optionsFacade.GetSearchOptions());
            }
        }

        /// <summary>
        /// Visualize the search results.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="result"></param>
        private void VisualizeResults(PackageDataRequest request, PackageDataResult result, Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract.PackageCollection statistics, bool onlyRebated)
        {
            // A null result becomes an empty one so that the later steps can read Successful,
            // Count and Data. The request, however, is read at once without a null check.
            if (result == null)
            {
                result = new PackageDataResult();
            }

            // DiGA and other requests differ only in the service name appended to the error text,
            // and in that only non-DiGA searches may be repeated without package-size filters.
            if (request.RequestType == PackagaDataRequestType.DiGa)
            {
                // A failed result stops here whenever an error view exists, and the error text is
                // loaded only when the exception string is non-empty; without an error view a
                // failed result falls through and is displayed.
                if (!result.Successful && null != _View.SearchErrorView)
                {
                    if (!string.IsNullOrEmpty(result.Exception))
                    {
                        _View.SearchErrorView.Load(result.Exception + Environment.NewLine + "(DiGA-Service)");
                    }
                    return;
                }
            }
            else
            {
                if (!result.Successful && null != _View.SearchErrorView)
                {
                    if (!string.IsNullOrEmpty(result.Exception))
                    {
                        _View.SearchErrorView.Load(result.Exception + Environment.NewLine + "(GALRAVIO-Service)");
                    }
                    return;
                }

                //repeat search
                if (this.RepeatFilterSearch(request, result))
                {
                    return;
                }
            }

            // Progress indication brackets the clearing and filtering phase and is stopped before
            // any prescription question is asked below.
            _View.InProgressView.StartInProgressVerification();

            //clear the package result view
            ((IClearableView)_View.PackageDataResultView).Clear();
            //clear the selected package view
            _View.SelectedPackageView.Clear();

            // Inhalt ggf. anhand des Suchkontexts filtern, ggf. vorhandene Statistik übernehmen etc.
            if (_View.PackageDataRequestView is Search.DiGaSearchInputControlCatalog)
            {
                var currentSearchInputControl = (_View.PackageDataRequestView as Search.DiGaSearchInputControlCatalog).GetCurrentSearchInputControl();
                if (currentSearchInputControl is DiGaSearchInputControl
                    && result != null && !result.Data.IsNullOrEmpty())
                {
                    (currentSearchInputControl as DiGaSearchInputControl)
                        .SetLastUpdated(result.Data[0].AdditionalDiGaData.CacheTimestamp);
                }
            }

            // The filter context decides which rows are kept and counted below.
            var searchContext = request != null ? request.Filter.Context : SearchFilterContext.Unknown;

            // Counts the rows kept by the context filter; it drives only the prescription prompts
            // below, not the count shown to the user.
            int totalResultCount = 0;

            if (result.Count > 0)
            {
                // Rows are removed by setting them to null in place, so result.Count keeps its
                // original size and null entries stay in the list bound to the view.
                for (int i = 0; i < result.Count; ++i)
                {
                    if (result.Data[i] != null)
                    {
                        switch (searchContext)
                        {
                            // A BTM-ResponseList should only contain btm-Packages
                            case SearchFilterContext.BTMPrescription:
                                // Example: in a BTM context, three rows with one BTM package leave
                                // two null rows and a count of 1.
                                if (!result.Data[i].IsBTM)
                                {
                                    result.Data[i] = null;
                                }
                                else
                                {
                                    totalResultCount++;
                                }
                                break;
                            // A normal ResponseList can only contains non-btm Packages
                            case SearchFilterContext.AmbulantPrescription:
                            case SearchFilterContext.OutpatientPrescriptionFromOther:
                            case SearchFilterContext.OutpatientPrescription:
                            case SearchFilterContext.KvSearch:
                                // The four outpatient and KV contexts keep only non-BTM rows;
                                // three rows with one BTM package leave one null row and a count
                                // of 2.
                                if (result.Data[i].IsBTM)
                                {
                                    result.Data[i] = null;
                                }
                                else
                                {
                                    totalResultCount++;
                                }
                                break;
                            // DiGA rows are never removed here; they count only when they carry
                            // AdditionalDiGaData, so rows without it keep the prompts below
                            // possible.
                            case SearchFilterContext.DiGa:
                                // set temporarily here (to prevent results from showing when there are none)
                                if(result.Data[i].AdditionalDiGaData != null)
                                {
                                    totalResultCount++;
                                }
                                break;
                            // List for everything else
                            default:
                                // Any other context keeps and counts every non-null row.
                                totalResultCount++;
                                break;
                        }

                        // Runs after counting, so the rebated filter never lowers
                        // totalResultCount; only the rebated aut idem search sets onlyRebated.
                        if (onlyRebated && !result.Data[i].IsRebated)
                        {
                            result.Data[i] = null;
                        }
                    }
                }
            }

            var showResultView = true;
            var suppressMessageBoxes = false;

            _View.InProgressView.StopInProgressVerification();

            // no results were found -> try other search options
            if (totalResultCount == 0 && request != null
                && request.Filter.SearchType == SearchType.MedicamentName
                && result.Data.Count > 0)
            {
                // The assignments inside the condition store each dialog outcome in
                // showResultView. True means the new prescription window took over the search and
                // this method returns. False keeps the results here but suppresses their message
                // boxes. Other contexts leave showResultView true.
                if (
                    //no results and open BTM or KV Prescription
                    ((searchContext == SearchFilterContext.OutpatientPrescription
                      || searchContext == SearchFilterContext.KvSearch
                      || searchContext == SearchFilterContext.AmbulantPrescription
                      || searchContext == SearchFilterContext.OutpatientPrescriptionFromOther)
                     && (showResultView = OpenBtmPrescription(request)))
                    || (searchContext == SearchFilterContext.BTMPrescription
                        && (showResultView = OpenKvPrescription(request)))
                   )
                {
                    return;
                }
            }

            // suppressMessageBoxes is simply the negation of showResultView and is pushed to the
            // result view before binding.
            if (showResultView)
            {
                suppressMessageBoxes = false;
            }
            else
            {
                suppressMessageBoxes = true;
            }


            ((IMessageBoxShowingView)_View.PackageDataResultView).SuppressMessages = suppressMessageBoxes;

            // Binding runs between BeginUpdate and EndUpdate; EndUpdate returns the number of
            // items the view actually shows, and that number picks the control that gets focus
            // below.
            _View.InProgressView.StartInProgressVerification();

            _View.PackageDataResultView.BeginUpdate();
            // Statistics are only passed by the frequent-packages search; they are bound to the
            // statistics view in the same update.
            if (statistics != null)
            {
                statistics.BindTo(_View.StatisticsView);
            }
            result.BindTo(_View.PackageDataResultView);
            int itemCount = _View.PackageDataResultView.EndUpdate(request);

            _View.InProgressView.StopInProgressVerification();

            // The count shown is result.Count, which still includes rows set to null by the
            // filters above.
            _View.ResultCountView.Show(result.Count, request.Filter);

            // Focus moves to the result list when it shows at least one item, otherwise back to
            // the search input.
            if (itemCount > 0)
            {
                _View.PackageDataResultView.Focus();
            }
            else
            {
                _View.PackageDataRequestView.Focus();
            }
        }
        /// <summary>
        /// Entry point for other callers: no statistics and no rebated filter.
        /// </summary>
        internal void VisualizeResults(PackageDataRequest request, PackageDataResult result)
        {
            this.VisualizeResults(request, result, null, false);
        }
        /// <summary>
        /// Visualize the search results.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="result"></param>
        private void VisualizeResults(PackageDataRequest request, PackageDataResult result, bool onlyRebated)
        {
            // Used by the rebated aut idem search to keep rebated rows only.
            this.VisualizeResults(request, result, null, onlyRebated);
        }

        private bool ValidateFilter(SearchFilter filter, bool visualizeError)
        {
            // A null filter counts as valid, so the search proceeds.
            if (filter == null)
            {
                return true;
            }

            // The error view is required even when visualizeError is false.
            if (this._View.SearchErrorView == null)
            {
                throw new InvalidOperationException();
            }

            // Each validation outcome maps to a message, and a null message means valid. Both OK
            // outcomes pass, every other listed outcome gets its own text, and any unlisted
            // outcome gets the generic unknown-error text, so it also fails validation.
            SearchFilterValidationResult result = filter.Validate();
            string errorMessage;
            switch (result)
            {
                case SearchFilterValidationResult.SimpleFilterOK:
                case SearchFilterValidationResult.ComplexFilterOK:
                    errorMessage = null;
                    break;

                case SearchFilterValidationResult.ContainsOnlyPackageSizeItems:
                    errorMessage = SR.SearchFilterValidation_ContainsOnlyPackageSizeItems;
                    break;

                case SearchFilterValidationResult.ContainsTooManyAndLinkedPackageSizeItems:
                    errorMessage = SR.SearchFilterValidation_ContainsTooManyAndLinkedPackageSizeItems;
                    break;

                case SearchFilterValidationResult.ContainsTooManyAndLinkedPcnItems:
                    errorMessage = SR.SearchFilterValidation_ContainsTooManyAndLinkedPcnItems;
                    break;

                case SearchFilterValidationResult.IsEmpty:
                    errorMessage = SR.SearchFilterValidation_IsEmpty;
                    break;

                case SearchFilterValidationResult.NameTooShort:
                case SearchFilterValidationResult.IngredientTooShort:
                case SearchFilterValidationResult.IcdTooShort:
                case SearchFilterValidationResult.AtcTooShort:
                case SearchFilterValidationResult.IfaTooShort:
                    // Name, ingredient, ICD, ATC and IFA inputs share a minimum of 3 characters,
                    // formatted into the message; manufacturer input needs 2.
                    errorMessage = String.Format(SR.MedicationSearch_AtLeastXCharsRequested, 3);
                    break;

                case SearchFilterValidationResult.ManufacturerTooShort:
                    errorMessage = String.Format(SR.MedicationSearch_AtLeastXCharsRequested, 2);
                    break;

                case SearchFilterValidationResult.InvalidPcn:
                    errorMessage = SR.MedicationSearch_InvalidPCN;
                    break;

                case SearchFilterValidationResult.InvalidPackageSize:
                    errorMessage = SR.MedicationSearch_InvalidPackageSize;
                    break;

                default:
                    errorMessage = SR.MedicationSearch_UnknowValidationError;
                    break;
            }

            if (string.IsNullOrEmpty(errorMessage))
            {
                return true;
            }

            // An invalid filter returns false either way; visualizeError only controls whether the
            // message reaches the error view.
            if (visualizeError)
            {
                _View.SearchErrorView.Load(errorMessage);
            }

            return false;
        }

        internal void ExecuteAutIdemSearch()
        {
            // All four sub-views are required before anything is read.
            if (_View.PackageDataResultView == null || _View.SelectedPackageView == null || _View.InProgressView == null || _View.PackageDataRequestView == null)
            {
                throw new InvalidOperationException();
            }

            // With no selected package, or one without a PCN, the method returns and the view
            // keeps its content.
            PackageData priceData = _View.PackageDataResultView.GetSelectedPackage();
            PackageData package = priceData;
            if (package == null || String.IsNullOrEmpty(package.PCN))
            {
                return;
            }

            _View.Clear();

            // Cloned so that the filter and price-comparison changes below do not touch the
            // request held by the input view.
            PackageDataRequest request = _View.PackageDataRequestView.Request.Clone();

            if (request.Filter != null && request.Filter.Items != null)
            {
                // Ingredient items are read from the input view's request, not the clone. They
                // then become the clone's only filter items, and the search type switches to
                // Ingredient.
                var inFi = _View.PackageDataRequestView.Request.Filter.Items.GetItemsByTypes(SearchFilterItemType.IngredientFilterItem);

                request.Filter.Items.Clear();

                
                request.Filter.Items.AddRange(inFi.ToArray());
                request.Filter.SearchType = SearchType.Ingredient;
            }

            _View.InProgressView.StartInProgressVerification();

            // The selected package's PCN and price comparison group are set as the
            // price-comparison keys of the request.
            request.PriceComparisonPzn = package.PCN;
            request.PriceComparisonGroup = package.PriceComparisonGroup;
            // The query runs synchronously on the calling thread; progress indication is stopped
            // before the result is displayed.
            PackageDataResult result = _MedTask.GetPackageDataFromRequest(request);

            _View.InProgressView.StopInProgressVerification();

            VisualizeResults(request, result);
        }

        internal void ExecuteAutIdemRebatedSearch()
        {
            if (_View.PackageDataResultView == null || _View.SelectedPackageView == null || _View.InProgressView == null || _View.PackageDataRequestView == null)
            {
                throw new InvalidOperationException();
            }

            PackageData priceData = _View.PackageDataResultView.GetSelectedPackage();
            PackageData package = priceData;
            if (package == null || String.IsNullOrEmpty(package.PCN))
            {
                return;
            }

            _View.Clear();

            // Unlike the plain aut idem search, the filter items and search type are kept and only
            // the comparison group is set; the display then keeps rebated rows only.
            PackageDataRequest request = _View.PackageDataRequestView.Request.Clone();
            request.PriceComparisonGroup = package.PriceComparisonGroup;

            _View.InProgressView.StartInProgressVerification();

            PackageDataResult result = _MedTask.GetPackageDataFromRequest(request);

            _View.InProgressView.StopInProgressVerification();

            VisualizeResults(request, result, true);
        }

        internal void ExecuteARVAlternativesSearch(List<string> alternativePzns, List<KeyValuePair<int, string>> alternativePznsWSO, bool includeDoctorsSamples)
        {
            if (_View.PackageDataResultView == null || _View.SelectedPackageView == null || _View.InProgressView == null || _View.PackageDataRequestView == null)
            {
                throw new InvalidOperationException();
            }

            // Throws ArgumentException when both lists are null or both are empty; a single empty
            // list with the other null passes this check.
            if (alternativePzns == null && alternativePznsWSO == null || alternativePzns != null && alternativePzns.Count == 0 && alternativePznsWSO != null && alternativePznsWSO.Count == 0)
            {
                throw new ArgumentException();
            }

            // The catalogs service is fetched from the service manager and queried directly,
            // starting from a request bound to the current patient and the current time.
            ICatalogsService catalogsTask = ServiceManager.GetService<ICatalogsService>();
            PackageDataRequest request = _MedTask.GetPackageDataRequestForActualPatient(DateTime.Now);
            // When the keyed list is given, its values replace alternativePzns entirely, in list
            // order; the integer keys are used for sorting below.
            if (alternativePznsWSO != null)
            {
                alternativePzns = new List<string>();
                foreach (var kvp in alternativePznsWSO)
                {
                    alternativePzns.Add(kvp.Value);
                }
            }
            // The request lists exactly these PCNs and carries the doctors-samples flag.
            request.Pcns = alternativePzns;
            request.IncludeDoctorsSamples = includeDoctorsSamples;
            PackageDataResult result = catalogsTask.GetPackageDataFromRequest(request);
            // Each returned package whose PCN matches a keyed entry gets that key as S3CSortOrder;
            // for example, the pair (2, some PCN) gives that package sort order 2, and entries
            // with no matching package are ignored.
            if (alternativePznsWSO != null)
            {
                foreach (var kvp in alternativePznsWSO)
                {
                    PackageData packageData = result.Data.Find(p => p.PCN.Equals(kvp.Value));
                    if (packageData != null)
                    {
                        packageData.S3CSortOrder = kvp.Key;
                    }
                }
            }
            // The request handed to VisualizeResults is a clone of the input view's request
            // reduced to its ingredient items, not the request that was queried; it serves context
            // filtering, the count text and focus.
            PackageDataRequest clone = _View.PackageDataRequestView.Request.Clone();
            if (clone.Filter != null && clone.Filter.Items != null)
            {
                var inFi = _View.PackageDataRequestView.Request.Filter.Items.GetItemsByTypes(SearchFilterItemType.IngredientFilterItem);

                clone.Filter.Items.Clear();

                clone.Filter.Items.AddRange(inFi.ToArray());
            }
            VisualizeResults(clone, result);
        }

        internal void ExecuteFilterSearch()
        {
            //check input a little here.


            PackageDataRequest request;

            // The request view, its request and three further sub-views are required.
            if (_View.PackageDataRequestView == null || (request = _View.PackageDataRequestView.Request) == null
                || _View.PackageDataResultView == null || _View.SelectedPackageView == null || _View.InProgressView == null)
            {
                throw new InvalidOperationException();
            }

            // SetRequestType runs first because the validation condition below reads RequestType.
            request.SetRequestType();

            // Validation runs only when the request type is still Unknown and the search type is
            // none of the seven listed. The braceless if covers only the nested validation, so in
            // every other case the search starts unchecked.
            if (request.Filter.SearchType != SearchType.Formula
                && request.Filter.SearchType != SearchType.ATC
                && request.Filter.SearchType != SearchType.Unknown
                && request.Filter.SearchType != SearchType.RebateCategory
                && request.Filter.SearchType != SearchType.IFANumber
                && request.Filter.SearchType != SearchType.Manufacturer
                && request.Filter.SearchType != SearchType.IceCategory
                && request.RequestType == PackagaDataRequestType.Unknown)
                
                if (!ValidateFilter(request.Filter, true))
                {
                    return;
                }

            // BeginInvoke queues the request overload on a thread pool thread and returns without
            // waiting; no callback or EndInvoke is attached.
            new ExecuteFilterSearchDelegate(ExecuteFilterSearch).BeginInvoke(request, null, null);
        }

        private delegate void ExecuteFilterSearchDelegate(PackageDataRequest request);
        
        /// <summary>
        /// Runs one search synchronously on the calling thread and displays it. The asynchronous
        /// wrapper above and RepeatFilterSearch both end here.
        /// </summary>
        internal void ExecuteFilterSearch(PackageDataRequest request)
        {
            _View.Clear();

            // A None search type defaults to a medicament-name search.
            if (request.Filter.SearchType == SearchType.None)
            {
                request.Filter.SearchType = SearchType.MedicamentName;
            }

            _View.InProgressView.StartInProgressVerification();

            // A patient DiGA search window forces a DiGA request with an Unknown search type,
            // overriding the default just set.
            if (_View is Search.DiGASearchChildWindowPatient)
            {
                request.RequestType = PackagaDataRequestType.DiGa;
                request.Filter.SearchType = SearchType.Unknown;
            }

            PackageDataResult result;
            // Three facades are created for each search and disposed in reverse order once the
            // results are fetched; the prescriptions view is passed along to the results facade.
            using (var prescriptionServiceFacade = new Facades.PrescriptionServiceFacade(this._MpTask))
            using (var medicamentCatalogServiceFacade = new Facades.MedicamentCatalogServiceFacade())
            using (var medicationSearchResults = new MedicationSearchResultsFacade(prescriptionServiceFacade, medicamentCatalogServiceFacade))
            {
                result = medicationSearchResults.GetPackageResults(request, _View.PrescriptionsView);
            }

            _View.InProgressView.StopInProgressVerification();

            VisualizeResults(request, result);
        }

        /// <summary>
        /// Unlike the direct ServiceManager calls elsewhere in the class, a missing service throws
        /// InvalidOperationException with the type name instead of yielding null.
        /// </summary>
        protected T GetService<T>() where T : class
        {
            var serviceCache = ServiceManager.GetService<T>();
            if (serviceCache == null)
            {
                throw new InvalidOperationException("service of type " + typeof(T) + " not found");
            }

            return serviceCache;
        }


        ///<summary>
        /// Check the current AutIdem-State of the specified search request - switch if requested.
        ///</summary>
        /// <param name="package">PackageData</param>
        /// <param name="anyAutIdemPackagesAvailable">Any aut idem packages available?</param>
        /// <param name="cheaperPackagesAvailable">Cheaper packages available?</param>
        /// <param name="anyAutIdemRebatedPackagesAvailable">Any rebated aut idem packages available?</param>
        /// <param name="cheaperRebatedPackagesAvailable">Cheaper rebated packages available?</param>
        private void CheckAutIdemState(PackageData package, ref bool anyAutIdemPackagesAvailable, ref bool cheaperPackagesAvailable, ref bool anyAutIdemRebatedPackagesAvailable, ref bool cheaperRebatedPackagesAvailable)
        {
            Guard.ArgumentNotNull(package, "package");

            // A fresh request bound to the current patient uses the package's PCN both as the
            // lookup PCN and as the price-comparison PCN, together with its comparison group.
            var request = _MedTask.GetPackageDataRequestForActualPatient(DateTime.Now);
            request.Pcn = package.PCN;

            request.PriceComparisonPzn = package.PCN;
            request.PriceComparisonGroup = package.PriceComparisonGroup;

            PackageDataResult result = _MedTask.GetPackageDataFromRequest(request);
            
            // On a missing or failed result all four flags are set to false and a warning is
            // logged, so the controller receives false for each of them.
            if (result == null || !result.Successful)
            {
                anyAutIdemPackagesAvailable = false;
                cheaperPackagesAvailable = false;
                anyAutIdemRebatedPackagesAvailable = false;
                cheaperRebatedPackagesAvailable = false;
                Log.Warn("requesting aut idem state failed.");
                return;
            }

            // The four flags are read from the state that the result computes for this package.
            AutIdemState state = result.getAutIdemState(package);
            anyAutIdemPackagesAvailable = state.IsAnyAutIdemPackagesAvailable;
            cheaperPackagesAvailable = state.IsCheaperPackagesAvailable;
            anyAutIdemRebatedPackagesAvailable = state.IsAnyAutIdemRebatedPackagesAvailable;
            cheaperRebatedPackagesAvailable = state.IsCheaperRebatedPackagesAvailable;
        }

        /// <summary>
        /// Show the details for the selected package.
        /// </summary>
        internal void ShowPackageDetails()
        {
            // A details presenter is created around the same view for each call and disposed after
            // ShowDetails returns.
            using (var packageDetailsPresenter = new PackageDetailsPresenter(_View))
            {
                packageDetailsPresenter.ShowDetails();
            }
        }

        internal void ExecuteFrequentPackagesSearch()
        {
            // Only ATC searches with a current cost center and statistics options produce
            // anything; every other case returns without touching the view.
            PackageDataRequest request = null;
            if (_View.PackageDataRequestView != null)
            {
                request = _View.PackageDataRequestView.Request.Clone();

                if (request != null && request.Filter.SearchType == SearchType.ATC)
                {
                    IMedicationContext context = _View.Context;
                    long? costCenterID;
                    StatisticsOptions options;

                    if (context != null && (costCenterID = context.CurrentCostCenterID) != null
                        && (options = context.StatisticsOptions) != null)
                    {
                        _View.Clear();

                        // The statistics service returns the most frequent packages for the cost
                        // center, and a null answer becomes an empty collection.
                        Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract.PackageCollection statistics = _MsTask.GetTopMostFrequentPackages((long)costCenterID, 0, options.FrequentPackagesCount == 0 ? 0 : options.FrequentPackagesCount) ??
                            new Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract.PackageCollection();

                        // Null Items counts as zero packages.
                        int packageCount = ((statistics.Items == null) ? 0 : statistics.Items.Length);

                        (request as BaseRequest).Pcns.Clear();

                        // The clone's PCN list was cleared just before, so the request then lists
                        // exactly the non-empty PCNs from the statistics, in statistics order.
                        for (int i = 0; i < packageCount; ++i)
                        {
                            Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract.Package package = statistics.Items[i];

                            if (package != null && !String.IsNullOrEmpty(package.PCN))
                            {
                                (request as BaseRequest).AddPcn(package.PCN);
                            }
                        }

                        // A null query result becomes an empty one.
                        PackageDataResult result = _MedTask.GetPackageDataFromRequest(request) ?? new PackageDataResult();

                        // Statistics are passed so that VisualizeResults binds them to the
                        // statistics view alongside the packages.
                        VisualizeResults(request, result, statistics, false);
                    }
                }
            }
        }

        internal void ExecuteCategorizedPackageSearch()
        {
            PackageDataRequest request;

            // Only ATC and ICD primal code searches are allowed here and anything else throws; the
            // request is used as the view holds it, not cloned.
            if (this._View.PackageDataRequestView == null || (request = this._View.PackageDataRequestView.Request) == null
                || this._View.InProgressView == null || (!((request.Filter.SearchType == SearchType.ATC || (request.Filter.SearchType == SearchType.ICDPrimalCode)))))
            {
                throw new InvalidOperationException();
            }

            _View.Clear();
            _View.InProgressView.StartInProgressVerification();

            // The query runs synchronously; a null result becomes an empty one.
            PackageDataResult result = _MedTask.GetPackageDataFromRequest(request) ?? new PackageDataResult();

            _View.InProgressView.StopInProgressVerification();

            VisualizeResults(request, result);
        }

        internal void ExecuteFormulaSearch()
        {
            PackageDataRequest request;
            IMedicationContext context;

            // Returns without clearing anything when there is no request, no context or no current
            // cost center.
            if (_View.PackageDataRequestView == null || (request = _View.PackageDataRequestView.Request) == null
                || (context = _View.Context) == null || context.CurrentCostCenterID == null)
            {
                return;
            }

            _View.Clear();

            // Uses the client-level ServiceManager, not the one aliased at the top; without the
            // service nothing is searched, though the view is already cleared.
            var formulaSearchService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IHausarztPlusService>();
            if (formulaSearchService != null)
            {
                var formularCriteria = new TextDataRequest((long)context.CurrentCostCenterID);
                formularCriteria.Exact = false;
                formularCriteria.SearchFor = string.Empty;
                // Only the first filter item's value is used as search text, and with no items it
                // stays empty; matching is not exact, limited to cost-center formula texts, and
                // includes text data.
                if (request.Filter.Items.Items.Count > 0)
                {
                    formularCriteria.SearchFor = request.Filter.Items.Items[0].Value;
                }
                formularCriteria.TextRegion = TextRegion.CostCenter;
                formularCriteria.TextType = TextType.Formula;
                formularCriteria.WithData = true;
                var textData = formulaSearchService.GetTextDataList(formularCriteria);

                // The view is cast to the formula child window, which turns the text data into
                // packages; any other view type throws InvalidCastException here.
                var result = ((Search.MedicamentSearchChildWindowFormula)_View).GetPackages(textData) ??
                             new PackageDataResult();

                VisualizeResults(request, result);
            }
        }

        internal void OnSelectedPackageChanged()
        {
            // The three sub-views used by the background work are checked here, on the calling
            // thread, before the work is queued.
            if (_View.PackageDataResultView == null
                || _View.AutIdemController == null || _View.SelectedPackageView == null)
            {
                throw new InvalidOperationException();
            }
            // Queued on the thread pool so that the aut idem lookup does not block the caller; the
            // call returns at once.
            new OnSelectedPackageChangedDelegate(this.OnSelectedPackageChangedInternal).BeginInvoke(null, null);
        }

        private delegate void OnSelectedPackageChangedDelegate();
        
        private void OnSelectedPackageChangedInternal()
        {
            // With nothing selected, the selected package view is cleared and the aut idem
            // controller keeps its previous flags.
            PackageData priceData = _View.PackageDataResultView.GetSelectedPackage();
            if (priceData == null)
            {
                _View.SelectedPackageView.Clear();
                return;
            }

            //AutIdem-Switching-Button-Verhalten

            bool anyAutIdemPackagesAvailable = false;
            bool cheaperPackagesAvailable = false;
            bool anyAutIdemRebatedPackagesAvailable = false;
            bool cheaperRebatedPackagesAvailable = false;

            // The lookup writes all four flags by reference, from the service result or false on
            // failure.
            CheckAutIdemState(priceData, ref anyAutIdemPackagesAvailable, 
                                            ref cheaperPackagesAvailable,
                                            ref anyAutIdemRebatedPackagesAvailable,
                                            ref cheaperRebatedPackagesAvailable);

            // All four flags are copied to the aut idem controller, including after a failed
            // lookup.
            _View.AutIdemController.AnyPackagesAvailable = anyAutIdemPackagesAvailable;
            _View.AutIdemController.CheaperPackagesAvailable = cheaperPackagesAvailable;
            _View.AutIdemController.AnyRebatedPackagesAvailable = anyAutIdemRebatedPackagesAvailable;
            _View.AutIdemController.CheaperRebatedPackagesAvailable = cheaperRebatedPackagesAvailable;
        }

        internal void Clear()
        {
            this._View.Clear();
        }

        /// <summary>
        /// Checks if the quickinput with anything which needs the medication-advanced-series is open
        /// </summary>
        protected bool CheckContinuousMedicationIsRequired()
        {
            SubView subView = null;

            // Any missing link among layout manager, active child window and active sub-view gives
            // false.
            if (AppRuntime.LayoutManager != null && AppRuntime.LayoutManager.ActiveChildWindow != null
                && (subView = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView) != null)
            {
                // The patient record service peeks the system entry type of the quick input for
                // the active sub-view; only the continuous-medication type yields true, and null
                // yields false.
                SystemEntryType? type = _PatientRecordTask.PeekQuickInputSystemEntryTypeToStack(subView);

                if (type != null)
                {
                    return type == SystemEntryType.SystemEntry_ContinuousMedication;
                }
            }

            return false;
        }

        protected bool CheckMedicationTakingPlanIsOpen()
        {
            // Case-sensitive comparison under the invariant culture against the fixed sub-view
            // key; a null key from GetCurrentSubViewKey compares unequal, giving false.
            return String.Compare("Medication.TakingPlan.View.Plan", GetCurrentSubViewKey(), false, System.Globalization.CultureInfo.InvariantCulture) == 0;
        }

        protected bool CheckAMTHOIsOpen()
        {
            // Same comparison, against the unique name of the form definition.
            string AMTHOUniqueKeyWithoutVersion = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.AOKBYAMTHO.UniqueName;
            return string.Compare(AMTHOUniqueKeyWithoutVersion, GetCurrentSubViewKey(), false, System.Globalization.CultureInfo.InvariantCulture) == 0;
        }

        protected bool CreatePrescriptions()
        {
            // Uses the selected result rows with no formular type, as a first prescription rather
            // than a repeat.
            return CreatePrescriptions(PrescriptionFormularType.None, false);
        }

        protected bool CreatePrescriptions(PrescriptionFormularType prescriptionFormularType, Package[] packages, bool isRepeatPrescription)
        {
            Guard.ArgumentNotNull(packages, "packages");

            long patientID;
            // Without a current patient nothing is sent and the result is false.
            if (!TryGetCurrentPatientID(out patientID))
            {
                return false;
            }

            // The requested formular type is written into every non-null package, so the caller's
            // packages are changed.
            for (int i = 0; i < packages.Length; ++i)
            {
                Package package;
                if ((package = packages[i]) != null)
                {
                    package.RequestedFormularType = prescriptionFormularType;
                }
            }

            var clientPackages = packages;

            // The request view's request itself is modified: a DiGA first package marks it as
            // DiGA, and that type then turns off most of the checks below. Only the first package
            // is looked at.
            PackageDataRequest medRequest = this._View.PackageDataRequestView.Request;
            if (packages.Length > 0 &&
                packages[0].Type == Client.Services.Medication.PrescriptionPackageType.DiGa)
            {
                medRequest.RequestType = PackagaDataRequestType.DiGa;
            }
            var contextIsDiGa = medRequest.RequestType == PackagaDataRequestType.DiGa;

            // For DiGA, out-of-sale packages are not allowed and every check except the
            // open-recipe one is off. Otherwise out-of-sale is allowed and the checks run, with
            // three limits: cheaper packages are checked only when no package has a rebates
            // contract identifier, formular types are not checked for SSB, and rebate categories
            // are checked only when the request allows rebates.
            var request = new Dorrezo.Evlerio.Client.Services.Medication.CreatePrescriptionRequest
            {
                AllowOutOfSale = !contextIsDiGa,
                AllowRecall = false,
                CheckCheaperPackagesRequested = !contextIsDiGa && 
                                                new List<Package>(packages).Find(p => !string.IsNullOrEmpty(p.RebatesContractIdentifier)) == null,
                CheckClinicSizePackages = !contextIsDiGa,
                CheckFormularTypes = !contextIsDiGa && prescriptionFormularType != PrescriptionFormularType.SSB,
                CheckIsAuxiliaryPrescriptionOpen = !contextIsDiGa,
                CheckIsRecipePrescriptionOpen = true,
                CheckLifestyle = !contextIsDiGa,
                CheckNegative = !contextIsDiGa,
                CheckRebatesCategories = !contextIsDiGa && (medRequest == null || medRequest.RebatesAllowed),
                CreateFormularContainers = true,
                Packages = clientPackages,
                PatientID = patientID,
                ReferenceDate = DateTime.Now,
                SavePrescriptionContainers = false,
                SetAutIdem = !contextIsDiGa,
                ThrowPackagePrescriptionRequested = true,
                Type = PrescriptionRequestType.None,
                IsRepeatPrescription = isRepeatPrescription
            };

            // A null response or any state other than Succeeded gives false.
            var response = _MedTask.CreatePrescription(request);
            if (response == null || response.State != ResultCode.Succeeded)
            {
                return false;
            }

            // A successful response that was cancelled for follow-up actions still gives false,
            // after the first actionable entry is handled.
            if (response.CanceledForActions)
            {
                this.ProcessResponseActions(response.Actions);
                return false;
            }

            return true;
        }

        protected void ProcessResponseActions(CreatePrescriptionResponseAction[] actions)
        {
            // A null array counts as no actions.
            var actionCount = actions == null ? 0 : actions.Length;
            for (var actionIdx = 0; actionIdx < actionCount; actionIdx++)
            {
                CreatePrescriptionResponseAction action;
                if ((action = actions[actionIdx]) == null)
                {
                    continue;
                }

                // Null and None entries are skipped. The first AutIdem entry starts the aut idem
                // search for the selected package and ends the loop, while any other type throws
                // NotImplementedException, so at most one action runs.
                switch (action.Type)
                {
                    case CreatePrescriptionResponseActionType.None:
                        continue;
                    case CreatePrescriptionResponseActionType.AutIdem:
                        this.ExecuteAutIdemSearch();
                        break;
                    default:
                        throw new NotImplementedException("new type?");
                }

                // just process a single request.
                return;
            }
        }

        protected bool CreatePrescriptions(Package[] packages)
        {
            // Packages come from the caller, with no formular type and not as a repeat.
            return CreatePrescriptions(Client.Services.Medication.PrescriptionFormularType.None, packages, false);
        }

        protected bool CreatePrescriptions(PrescriptionFormularType prescriptionFormularType, bool isRepeatPrescription)
        {
            // Reads the selected result rows and converts them before creating the prescription.
            Package[] packages = GetSelectedPackages();
            return CreatePrescriptions(prescriptionFormularType, packages, isRepeatPrescription);
        }

        protected virtual string GetCurrentSubViewKey()
        {
            SubView subView = null;

            // Null when no active sub-view can be reached.
            if (AppRuntime.LayoutManager == null || AppRuntime.LayoutManager.ActiveChildWindow == null
                || (subView = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView) == null)
            {
                return null;
            }

            var key = subView.Key;
            // Form sub-views report their unique name instead of their key; the taking-plan and
            // AMTHO checks compare against this value.
            if (subView is SubViewForm)
            {
                SubViewForm subViewForm = subView as SubViewForm;

                if (subViewForm != null)
                {
                    key = subViewForm.UniqueName;
                }
            }

            return key;
        }

        protected Package[] GetSelectedPackages()
        {
            IPackageDataResultView viewRecorder = _View.PackageDataResultView;
            if (viewRecorder == null)
            {
                throw new InvalidOperationException("missing packages view.");
            }

            PackageData[] packages;
            string[] rebatesCategories;
            string[] rebatesCatalogIdentifiers;
            // The view fills three parallel arrays; index i in each describes the same selected
            // row.
            viewRecorder.GetSelectedPackages(out packages, out rebatesCategories, out rebatesCatalogIdentifiers);
            // Only the DiGA result control is exempt from the equal-length check between packages
            // and rebates categories.
            bool isDiGA = viewRecorder is Search.DiGASearchResultsControl;

            int packageCount = packages == null ? 0 : packages.Length;
            // For example, three packages with two categories throw InvalidOperationException,
            // unless the view is the DiGA control.
            if (!isDiGA && packageCount != (rebatesCategories == null ? 0 : rebatesCategories.Length))
            {
                throw new InvalidOperationException("unequal array sizes");
            }

            PackageData packageData;
            Package package;
            // One slot per selected row; a null input row leaves a null slot.
            var clientPackages = new Package[packageCount];
            for (int i = 0; i < packageCount; ++i)
            {
                if ((packageData = packages[i]) != null)
                {
                    var agentName = string.Empty;
                    // Only the first agent's molecule becomes the agent name, and a package
                    // without agents gets an empty string.
                    if (packageData.Agents != null && packageData.Agents.Count > 0)
                    {
                        agentName = packageData.Agents[0].Molecule;
                    }
                    package = new Package()
                    {
                        AgentName = agentName,
                        Amount = 1
                    };
                    package.AutIdem = packageData.S3CAutIdemSpecified && packageData.S3CAutIdem;
                    package.ATC = packageData.FirstATCCode;
                    package.RebatesCategory = rebatesCategories[i];
                    package.RebatesContractIdentifier = rebatesCatalogIdentifiers[i];
                    package.Description = packageData.RecipeName;
                    package.PackageName = packageData.RecipeName;
                    package.PackageAmount = packageData.AmountNumeric > 0 ? packageData.AmountNumeric : 100;
                    package.IsSerum = packageData.Serum;
                    package.Price = packageData.Price;
                    package.Pcn = packageData.PCN;
                    package.Type = isDiGA ? Client.Services.Medication.PrescriptionPackageType.DiGa : packageData.GetPrescriptionPackageType().ConvertToClientPrescriptionPackageType();
                    package.IsBTM = packageData.IsBTM;
                    package.DiGACacheTimeStamp = isDiGA ? packageData.AdditionalDiGaData.CacheTimestamp : (DateTime?)null;
                    // Aut idem holds only when S3CAutIdem is both specified and set. PackageAmount
                    // falls back to 100 when AmountNumeric is 0 or below, so 20 stays 20 and 0
                    // becomes 100. DiGA rows take their cache timestamp from AdditionalDiGaData.
                    // The package is stored before the type fix-up below, which changes the same
                    // object, so the array sees the fixed type.
                    clientPackages[i] = package;

                    //special stuff
                    if (package.Type == Client.Services.Medication.PrescriptionPackageType.Unknown)
                    {
                        package.Type = isDiGA ? Client.Services.Medication.PrescriptionPackageType.DiGa : Client.Services.Medication.PrescriptionPackageType.Medicament;
                        //GALRAVIO can not determine a package prescription type
                        if (this._View != null && this._View.PackageDataRequestView != null
                               && this._View.PackageDataRequestView.Request != null
                               && this._View.PackageDataRequestView.Request.Filter != null
                               && this._View.PackageDataRequestView.Request.Filter.SearchType == SearchType.Formula)
                        {
                            package.Type = Client.Services.Medication.PrescriptionPackageType.Recipe;
                        }
                    }
                }
            }
            // An Unknown package type has become DiGA or Medicament by view type, or Recipe for
            // formula searches.
            return clientPackages;
        }
            

        protected bool OpenKvPrescription(PackageDataRequest request)
        {
            // Without a patient or a message dialog service no window opens and false is returned,
            // so VisualizeResults shows the filtered results with message boxes suppressed.
            if (_PatientRecordTask.CurrentPatient == null)
            {
                return false;
            }
            var messageDialogService = ServiceManager.GetService<IMessageDialogService>();
            if (messageDialogService == null)
            {
                return false;
            }
            return OpenKvPrescription(request, messageDialogService);
        }

        protected bool OpenKvPrescription(PackageDataRequest request, IMessageDialogService messageDialogService)
        {
            Guard.ArgumentNotNull(messageDialogService, "messageDialogService");

            // Private patients are asked about a new private prescription and others about a new
            // KV prescription; any answer other than No continues.
            var privatePatient = _PatientRecordTask.CurrentPatient != null && _PatientRecordTask.CurrentPatient.IsPrivatePatient;
            if (_PatientRecordTask.CurrentPatient != null && messageDialogService.YesNo(SR.Question,
                privatePatient ? SR.MedicationSearch_OpenNewPRpYesNo : SR.MedicationSearch_OpenNewKvYesNo, MessageBoxIcon.Question,
                AppRuntime.MainWindow) != DialogResult.No)
            {
                string windowKey;
                // A null window key means no window was opened, and the result is false.
                if ((windowKey = privatePatient ? _PrescriptionFormularService.OpenNewPrescription(PrescriptionFormularType.Private, null) : _PrescriptionFormularService.OpenNewKvPrescription()) != null)
                {
                    // The request's context is switched to match the new window before the request
                    // is handed to the formular service with that window key; its result is
                    // returned.
                    if (request != null)
                    {
                        request.Filter.Context = privatePatient ? SearchFilterContext.OutpatientPrescriptionFromOther : SearchFilterContext.AmbulantPrescription;
                    }
                    return _PrescriptionFormularService.ProcessMedicationSearch(windowKey, request);
                }
            }

            return false;
        }

        protected bool OpenBtmPrescription(PackageDataRequest request)
        {
            if (_PatientRecordTask.CurrentPatient == null)
            {
                return false;
            }
            // Same preconditions as the KV path: a current patient and a message dialog service.
            var messageDialogService = ServiceManager.GetService<IMessageDialogService>();
            if (messageDialogService == null)
            {
                return false;
            }
            return OpenBtmPrescription(request, messageDialogService);
        }

        protected bool OpenBtmPrescription(PackageDataRequest request, IMessageDialogService messageDialogService)
        {
            Guard.ArgumentNotNull(messageDialogService, "messageDialogService");

            string windowKey;
            // Asks first, then opens a BTM window; a No answer or a null window key gives false.
            if (_PatientRecordTask.CurrentPatient != null &&
                messageDialogService.YesNo(SR.Question, SR.MedicationSearch_OpenNewBtmYesNo, MessageBoxIcon.Question, AppRuntime.MainWindow) != DialogResult.No &&
                ((windowKey = _PrescriptionFormularService.OpenNewBtmPrescription()) != null))
            {
                if (request != null)
                {
                    // The context becomes BTMPrescription before the request is forwarded, so the
                    // new window receives a BTM search.
                    request.Filter.Context = SearchFilterContext.BTMPrescription;
                }
                return _PrescriptionFormularService.ProcessMedicationSearch(windowKey, request);
            }

            return false;
        }

        internal bool CreateBtmPrescriptions()
        {
            // Uses the selected result rows with the BTM formular type.
            return this.CreatePrescriptions(PrescriptionFormularType.Btm, false);
        }

        internal bool CreateContextPrescription()
        {
            // Chooses the target from what is open: the taking plan first, then a
            // continuous-medication quick input, then the AMTHO form. Only when none applies is a
            // normal prescription created.
            if (this.CheckMedicationTakingPlanIsOpen())
            {
                return this.CreateMedicationTakingPlanPrescriptions();
            }
            else if (this.CheckContinuousMedicationIsRequired())
            {
                return this.CreateContinuousMedications();
            }
            else if (this.CheckAMTHOIsOpen())
            {
                return this.CreateAMTHOMedications();
            }
            else
            {
                // A PinFlyoutWindow is held while the prescription is created and disposed
                // afterwards.
                using (var blocker = new PinFlyoutWindow())
                {
                    // The formular type comes from the currently open prescription; the repeat
                    // flag is true only when the input view is the patient medicament control.
                    bool success = this.CreatePrescriptions(_PrescriptionFormularService.GetCurrentPrescriptionFormularType(), this._View.PackageDataRequestView is MedicamentSearchInputControlPatient);

                    // On success the two catalog input controls are emptied, the view is cleared
                    // and focus returns to the input; other input views keep their content.
                    if (success)
                    {
                        // reset input/result after the prescription was created
                        if (this._View.PackageDataRequestView is MedicamentSearchInputControlCatalog)
                        {
                            MedicamentSearchInputControlCatalog searchInput = this._View.PackageDataRequestView as MedicamentSearchInputControlCatalog;
                            searchInput.ClearSearchFields();
                            this._View.Clear();
                            searchInput.TryFocus();
                        }
                        else if (this._View.PackageDataRequestView is DiGaSearchInputControlCatalog)
                        {
                            DiGaSearchInputControlCatalog searchInput = this._View.PackageDataRequestView as DiGaSearchInputControlCatalog;
                            searchInput.ClearSearchFields();
                            this._View.Clear();
                            searchInput.TryFocus();
                        }
                    }

                    return success;
                }
            }
        }

        internal List<PackageData>GetOpenPrescriptionMedication()
        {
            // Returns one PackageData per medication selector that has a medication, carrying only
            // PCN and display name; with no open recipe form the list is empty.
            RecipeFormInfo recipeFormInfo = _PrescriptionFormularService.GetCurrentRecipeFormInfo();
            if (recipeFormInfo != null)
            {
                return recipeFormInfo.GetMedicationSelectors().Where(s => s.Medication != null)
                    .Select(s => new PackageData { PCN = s.Medication.Pcn, Name = s.Medication.DisplayText })
                    .ToList();
            }

            return new List<PackageData>();
        }

        internal bool CreateAMTHOMedications()
        {
            long patientID;
            if (!TryGetCurrentPatientID(out patientID))
            {
                return false;
            }

            // Every selected package is tagged with the AMTHO formular type before sending.
            Package[] clientPackages = GetSelectedPackages();
            if (clientPackages != null)
            {
                foreach (var package in clientPackages)
                {
                    package.RequestedFormularType = PrescriptionFormularType.AMTHO;
                }
            }

            // Compared with CreatePrescriptions, out-of-sale is not allowed, aut idem is not set,
            // formular types are not checked and the request type is AMTHO; response actions are
            // not processed, and only a Succeeded state counts.
            var request = new Dorrezo.Evlerio.Client.Services.Medication.CreatePrescriptionRequest
            {
                AllowOutOfSale = false,
                CheckClinicSizePackages = true,
                CheckFormularTypes = false,
                CheckRebatesCategories = true,
                CreateFormularContainers = true,
                Packages = clientPackages,
                PatientID = patientID,
                ReferenceDate = DateTime.Now,
                SavePrescriptionContainers = false,
                SetAutIdem = false,
                ThrowPackagePrescriptionRequested = true,
                Type = PrescriptionRequestType.AMTHO
            };

            var response = _MedTask.CreatePrescription(request);
            return response != null && response.State == ResultCode.Succeeded;
        }

        internal bool CreateContinuousMedications()
        {
            Dorrezo.Evlerio.Beo.PatientManagement.Patient patient = _PatientRecordTask.CurrentPatient;
            if (patient == null)
            {
                return false;
            }

            Package[] clientPackages = GetSelectedPackages();
            if (clientPackages == null)
            {
                return false;
            }

            // Sends all selected packages with the patient's ID; success means a non-null response
            // in the Succeeded state.
            var request = new CreateContinuousMedicationsRequest
            {
                Packages = clientPackages ?? new Package[] { },
                PatientID = patient.PatientID
            };

            CreateContinuousMedicationsResponse response = _MedTask.CreateContinuousMedications(request);

            return response != null && response.State == ResultCode.Succeeded;
        }

        internal bool CreateGreenPrescriptions()
        {
            // Green, SSB, KV and private prescriptions all reuse the selected-rows overload with
            // their own formular type and no repeat flag.
            return CreatePrescriptions(Client.Services.Medication.PrescriptionFormularType.Green, false);
        }

        internal bool CreateSSBPrescriptions()
        {
            return CreatePrescriptions(Client.Services.Medication.PrescriptionFormularType.SSB, false);
        }

        internal bool CreateKvPrescriptions()
        {
            return CreatePrescriptions(PrescriptionFormularType.Kv, false);
        }

        internal bool CreateMedicationTakingPlanPrescriptions()
        {
            long patientID;
            if (!TryGetCurrentPatientID(out patientID))
            {
                return false;
            }

            Package[] clientPackages = GetSelectedPackages();

            // Same settings as the AMTHO request except that no formular containers are created
            // and the type is MedicationTakingPlan; the packages keep the formular type they
            // already have.
            var request = new Dorrezo.Evlerio.Client.Services.Medication.CreatePrescriptionRequest
            {
                AllowOutOfSale = false,
                CheckClinicSizePackages = true,
                CheckFormularTypes = false,
                CheckRebatesCategories = true,
                CreateFormularContainers = false,
                Packages = clientPackages,
                PatientID = patientID,                
                ReferenceDate = DateTime.Now,
                SavePrescriptionContainers = false,
                SetAutIdem = false,
                ThrowPackagePrescriptionRequested = true,
                Type = PrescriptionRequestType.MedicationTakingPlan
            };

            var response = _MedTask.CreatePrescription(request);
            return response != null && response.State == ResultCode.Succeeded;
        }

        internal bool CreatePrivatePrescriptions()
        {
            return CreatePrescriptions(Client.Services.Medication.PrescriptionFormularType.Private, false);
        }

        internal bool CreateRepeatPrescription()
        {
            IPrescriptionsView prescriptionsView;
            Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.Prescription[] selectedPrescriptions;
            // Needs a prescriptions view with a selection, otherwise the result is false.
            if ((prescriptionsView = _View.PrescriptionsView) == null
                || (selectedPrescriptions = prescriptionsView.GetSelected()) == null)
            {
                return false;
            }

            //refetch due to the incomplete prescription data.
            var cPrescriptions = new List<Prescription>();
            // Each selected prescription is fetched by GUID and converted; when the fetched copy
            // has no formular data, the data from the selection is kept. Without the service the
            // list stays empty.
            var medicamentPrescriptionService = ServiceManager.GetService<IMedicamentPrescriptionService>();

            if (medicamentPrescriptionService != null)
            {
                foreach (Prescription currentPrescription in selectedPrescriptions)
                {
                    Prescription prescription = MedicamentPrescriptionConverter.ConvertPrescriptionResponse(
                        medicamentPrescriptionService.GetPrescription(
                            new GetPrescriptionByIdRequest()
                            {
                                PrescriptionGuid = currentPrescription.PrescriptionGUID
                            }));

                    if (prescription.PrescriptionFormularData == null)
                    {
                        prescription.PrescriptionFormularData =currentPrescription.PrescriptionFormularData;
                    }

                    cPrescriptions.Add(prescription); 
                }
            }

            
            Prescription[] prescriptions = cPrescriptions.ToArray();

            // repeat prescription from the history only - from the repeat view or the historic prescriptions
            // of a conclusion have told to create a real recipe prescription, not only a container
            Package[] packages;
            // The facade turns the prescriptions into client packages, and a null answer gives
            // false.
            if ((packages = this._PrescriptionService.GetClientPackagesFromPrescriptions(prescriptions)) == null)
            {
                return false;
            }

            int packageCount = packages.Length;

            // Packages are grouped by requested formular type, so each group becomes one
            // CreatePrescriptions call.
            var packagesByPrescriptionFormularType = new Dictionary<PrescriptionFormularType, List<Package>>(1);
            List<string> invalidPcns = new List<string>();
            for (int i = 0; i < packageCount; ++i)
            {
                Package package;
                if ((package = packages[i]) != null)
                {
                    bool isValidPackage = true;
                    // Packages with a PCN are checked against the catalog, and packages without
                    // one are accepted as they are.
                    if (!string.IsNullOrEmpty(package.Pcn))
                    {
                        PackageDataRequest packageDataRequest = _MedTask.GetPackageDataRequestForActualPatient(DateTime.Now);
                        packageDataRequest.Pcn = package.Pcn;
                        // DiGA packages are looked up with a DiGA request and also get the DiGA
                        // formular type, which then decides their group.
                        if (package.Type == Client.Services.Medication.PrescriptionPackageType.DiGa)
                        {
                            packageDataRequest.RequestType = PackagaDataRequestType.DiGa;
                            package.RequestedFormularType = PrescriptionFormularType.DiGa;
                        }
                        // Any non-null query result counts as valid, whether or not it holds data.
                        isValidPackage = _MedTask.GetPackageDataFromRequest(packageDataRequest) != null;
                    }
                    if (isValidPackage)
                    {
                    List<Package> packagesByFormularType;
                    if (!packagesByPrescriptionFormularType.TryGetValue(package.RequestedFormularType, out packagesByFormularType))
                    {
                        packagesByFormularType = new List<Package>(packageCount);
                        packagesByPrescriptionFormularType[package.RequestedFormularType] = packagesByFormularType;
                    }

                    packagesByFormularType.Add(package);
                    }
                    else
                    {
                        // Rejected packages are listed as PCN, a dash and the description.
                        invalidPcns.Add(package.Pcn + " - " + package.Description);
                    }
                }
            }
            // One information dialog lists every rejected package, each on its own line under the
            // heading text.
            if(invalidPcns != null && invalidPcns.Count > 0)
            {
                string inValidText = SR.RepeatPrescription_InvalidMedicaments;
                foreach(var item in invalidPcns)
                    inValidText += Environment.NewLine + item;

                MessageDialog.ShowInformation(inValidText);
            }

            bool success = true;
            // Each group is created as a repeat prescription. The result is true only if every
            // group succeeded, and also true when there were no groups. With two groups where the
            // second fails, the result is false but the first group's prescription is still
            // created.
            foreach (var pair in packagesByPrescriptionFormularType)
            {
                if (pair.Value != null)
                {
                    success &= CreatePrescriptions(pair.Key, pair.Value.ToArray(), true);
                }
            }
            return success;
        }

        internal bool HidePrescription()
        {
            bool success = false;

            IPrescriptionsView prescriptionsView;
            Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.Prescription[] prescriptions;
            // Returns false without a view, a selection or convertible packages; the conversion is
            // only checked for null and its packages are not used further.
            if ((prescriptionsView = _View.PrescriptionsView) == null || (prescriptions = prescriptionsView.GetSelected()) == null
                || this._PrescriptionService.GetClientPackagesFromPrescriptions(prescriptions) == null)
            {
                return false;
            }

            if (prescriptions != null && prescriptions.Length > 0)
            {
                // Hides by prescription GUID string for the current patient, through the
                // prescription facade.
                var prescriptionGuids = new List<string>();
                foreach (Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.Prescription currentPrescription in prescriptions)
                {
                    prescriptionGuids.Add(currentPrescription.PrescriptionGUID.ToString());
                }
                var request = new Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.HidePrescriptionDataRequest();
                request.PatientID = _PatientRecordTask.CurrentPatient.PatientID;
                request.PrescriptionGUIDs.AddRange(prescriptionGuids);
                this._PrescriptionService.HidePrescriptionData(request);
            }

            return success;
        }

        internal bool DoPrescription()
        {
            // Only the result view and the progress view are required here.
            if (_View.PackageDataResultView == null || _View.InProgressView == null)
            { 
              throw new InvalidOperationException();
            }

            PackageData priceData = _View.PackageDataResultView.GetSelectedPackage();
            PackageData package = priceData;

            // package can be null here until the user selects one - just leave
            if (package == null || String.IsNullOrEmpty(package.PCN))
            {
                return true;
            }

            // A single package with amount 1, ATC and PCN is sent. The response is not checked, so
            // the method returns true whenever a package with a PCN is selected.
            var clientPackage = new Package
            {
                Amount = 1,
                ATC = package.FirstATCCode,
                Pcn = package.PCN
            };


            var request = new Dorrezo.Evlerio.Client.Services.Medication.CreatePrescriptionRequest
            {
                CheckFormularTypes = true,
                CheckRebatesCategories = true,
                CreateFormularContainers = true,
                Packages = new[] { clientPackage },
                ReferenceDate = DateTime.Now,
                SavePrescriptionContainers = false,
                Type = PrescriptionRequestType.None
            };

            _MedTask.CreatePrescription(request);

            return true;
        }

        internal void HideFromList()
        {
            // Selected rows are converted before the patient check.
            Package[] clientPackages = GetSelectedPackages();
            
            Guard.ArgumentNotNull(clientPackages, "packages");

            long patientID;
            if (!TryGetCurrentPatientID(out patientID))
            {
                return;
            }

            var pcnsToHide = new List<string>();
            // Only packages with a PCN are collected; if none has one, no request is sent.
            for (int i = 0; i < clientPackages.Length; ++i)
            {
                    if (!string.IsNullOrEmpty(clientPackages[i].Pcn))
                    {
                        pcnsToHide.Add(clientPackages[i].Pcn);
                    }
            }
            if (pcnsToHide.Count > 0)
            {
                var request = new Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.HidePrescriptionDataRequest();
                request.PatientID = patientID;
                
                request.PCNs.AddRange(pcnsToHide);
                // Hides by PCN through the medication service for the current patient, unlike
                // HidePrescription, which hides by GUID through the prescription facade.
                _MedTask.HidePrescriptionData(request);
            }
        }
    }
}

/*
 * Connects prescription form handling to the layout, form-info and medication services. It answers
 * which prescription form is in front, opens new prescription forms, builds package data requests,
 * and picks the open form a package should go to. A form counts as current only when the active
 * form's InstanceId equals the key of the active child window's active sub view. Form types come
 * from resolving the form's UniqueName through the formular service metadata. The constructor
 * subscribes to the service's saved and deleted events and passes them on as its own; Dispose
 * removes those subscriptions.
 */
using System;

using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Module.Medication.Model;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Common;

using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;

using RecipeFormInfo = Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.FormInfo.RecipeFormInfo;

using static Dorrezo.Evlerio.Module.Medication.Model.ClientPrescriptionPackageTypeExtension;
using static Dorrezo.Evlerio.Module.Medication.Model.ClientPackageExtension;

namespace Dorrezo.Evlerio.Module.Medication.Facades
{
    /// <summary>
    /// Built from a layout manager and three services. The instance stays attached to the formular
    /// service's events from construction until Dispose is called.
    /// </summary>
    internal class PrescriptionFormularServiceFacade : IDisposable
    {
        /// <summary>
        /// Supplies the single active form and the list of all active forms that the lookups below
        /// filter.
        /// </summary>
        private readonly IFormInfoService _FormularInfoService;
        private readonly IPrescriptionFormularService _FormularService;
        /// <summary>
        /// Only the active child window, its active sub view key and its Views map are read; they
        /// decide which forms count as current or visible.
        /// </summary>
        private LayoutManagerBase _LayoutManager;
        private readonly IMedicationService _MedicationService;

        /// <summary>
        /// Each argument is checked with Guard.ArgumentNotNull before anything is stored, so a null
        /// service fails here rather than on first use.
        /// </summary>
        internal PrescriptionFormularServiceFacade(
            LayoutManagerBase layoutManager,
            IPrescriptionFormularService formularService,
            IMedicationService medicationService,
            IFormInfoService formInfoService
            )
        {
            Guard.ArgumentNotNull(layoutManager, "layoutManager");
            Guard.ArgumentNotNull(formularService, "formularService");
            Guard.ArgumentNotNull(medicationService, "medicationService");
            Guard.ArgumentNotNull(formInfoService, "formInfoService");

            _LayoutManager = layoutManager;
            _FormularService = formularService;
            _MedicationService = medicationService;
            _FormularInfoService = formInfoService;

            // From here the formular service holds references to this instance's handlers until
            // Dispose removes them.
            _FormularService.FormularSaved += OnFormularServiceFormularSaved;
            _FormularService.FormularDeleted += OnFormularServiceFormularDeleted;
        }


        /// <summary>
        /// Maps a recipe medication type to a package type; for example MedicationTypeSSB gives
        /// GreenFormular and MedicationTypeTRecipe gives TCaseFormular. Any other value throws
        /// NotImplementedException, and that exception reaches the callers
        /// GetCurrentPrescriptionFormularPackageType and TryGetNextPrescriptionFormularForPackage.
        /// </summary>
        protected PrescriptionPackageType ConvertMedicationType(MedicationType medicationType)
        {
            switch (medicationType)
            {
                case MedicationType.MedicationTypeRecip:
                    return PrescriptionPackageType.GkvFormular;
                case MedicationType.MedicationTypeMedication:
                    return PrescriptionPackageType.AuxiliaryPrescription;
                case MedicationType.MedicationTypeFreeform:
                    return PrescriptionPackageType.PrivateFormular;
                case MedicationType.MedicationTypeBtm:
                    return PrescriptionPackageType.BtmFormular;
                case MedicationType.MedicationTypeSSB:
                    return PrescriptionPackageType.GreenFormular;
                case MedicationType.MedicationTypeTRecipe:
                    return PrescriptionPackageType.TCaseFormular;
                default:
                    throw new NotImplementedException("new type?");
            }
        }

        /// <summary>
        /// Returns null in any of these cases: there is no active form, there is no active child
        /// window or sub view, or the active form belongs to a different view than the one in
        /// front.
        /// </summary>
        protected FormInfo GetCurrentForm()
        {
            FormInfo retval = _FormularInfoService.ActiveForm;

            // The InvariantCulture comparison is case-sensitive, so InstanceId and the sub view
            // key must match letter for letter.
            if (retval == null
                || _LayoutManager.ActiveChildWindow == null || _LayoutManager.ActiveChildWindow.ActiveSubView == null || string.Compare(retval.InstanceId, _LayoutManager.ActiveChildWindow.ActiveSubView.Key, StringComparison.InvariantCulture) != 0)
            {
                return null;
            }

            return retval;
        }

        /// <summary>
        /// Succeeds only when a current form exists, its UniqueName resolves to a formular type
        /// other than None, and the form is a RecipeFormInfo. In that case the out value is the
        /// form's recipe Type.
        /// </summary>
        protected bool TryGetCurrentPrescriptionFormularMedicationType(out MedicationType medicationType)
        {
            FormInfo activeForm = GetCurrentForm();

            if (activeForm == null
                || !_FormularService.TryResolvePrescriptionFormularTypeFromMetaData(activeForm.UniqueName, out PrescriptionFormularType formularType)
                || formularType == PrescriptionFormularType.None
                || !(activeForm is RecipeFormInfo recipeFormInfo)
                )
            {
                // On failure the out value is MedicationTypeMedication. Callers must use the
                // return value, not this out value, to tell whether a prescription is current.
                medicationType = MedicationType.MedicationTypeMedication;
                return false;
            }

            medicationType = recipeFormInfo.Type;
            return true;
        }

        /// <summary>
        /// Returns true only when the current recipe form's Type is MedicationTypeRecip. It returns
        /// false when no recipe form is current.
        /// </summary>
        internal bool CheckIsCurrentFormularAuxiliaryPrescription()
        {
            if (!TryGetCurrentPrescriptionFormularMedicationType(out MedicationType medicationType))
            {
                return false;
            }

            return medicationType == MedicationType.MedicationTypeRecip;
        }

        /// <summary>
        /// Returns true only when the current recipe form's Type is MedicationTypeFreeform. It
        /// returns false when no recipe form is current.
        /// </summary>
        internal bool CheckIsCurrentFormularReceipePrescription()
        {
            if (!TryGetCurrentPrescriptionFormularMedicationType(out MedicationType medicationType))
            {
                return false;
            }

            return medicationType == MedicationType.MedicationTypeFreeform;
        }

        internal bool CheckIsNonGkvPrescriptionOpen()
        {
            // Because the type goes through GetCurrentForm, a prescription that is open only in a
            // background view yields None, and so false.
            PrescriptionFormularType formularType = GetCurrentPrescriptionFormularType();

            // None counts as no open prescription, so this is false when no prescription form is
            // in front; Kv, KvE, KvClassic and Btm are the types treated as GKV here.
            return formularType != PrescriptionFormularType.None
                && formularType != PrescriptionFormularType.Kv
                && formularType != PrescriptionFormularType.KvE
                && formularType != PrescriptionFormularType.KvClassic
                && formularType != PrescriptionFormularType.Btm;
        }

        /// <summary>
        /// Finds an editable form of the given formular type that is open in the active child
        /// window. A form in the active sub view is preferred; otherwise the first match in
        /// ActiveForms order is returned. For example, with matching forms A (background) and B (in
        /// front), B is returned; with only A, A is returned.
        /// </summary>
        internal string GetCurrentPrescriptionFormularInstanceID(PrescriptionFormularType formularType)
        {
            // Returns null when there is no window or view map, when the active form list is
            // missing, or when the formular type cannot be resolved to a unique name.
            if (_LayoutManager.ActiveChildWindow == null 
                || _LayoutManager.ActiveChildWindow.Views == null
                || _FormularInfoService.ActiveForms == null
                || !_FormularService.TryResolveFormularType(formularType, out string uniqueName, out DateTime version)
                )
            {
                return null;
            }

            string retval = null;
            SubView subViewActive = _LayoutManager.ActiveChildWindow.ActiveSubView;

            for (int i = 0; i < _FormularInfoService.ActiveForms.Count; i++)
            {
                FormInfo activeForm = _FormularInfoService.ActiveForms[i];

                // Skips null and read-only forms, forms whose UniqueName differs case-sensitively
                // from the resolved one, and forms not shown as a view in the active child window.
                if (activeForm == null
                    || activeForm.IsReadOnly
                    || activeForm.UniqueName == null
                    || !activeForm.UniqueName.Equals(uniqueName, StringComparison.InvariantCulture)
                    || !_LayoutManager.ActiveChildWindow.Views.ContainsKey(activeForm.InstanceId)
                    )
                {
                    continue;
                }

                // A match that is the active sub view ends the search at once, even if an earlier
                // match was already stored.
                if (activeForm.InstanceId != null && subViewActive != null && string.Compare(subViewActive.Key, activeForm.InstanceId, StringComparison.InvariantCulture) == 0)
                {
                    return activeForm.InstanceId;
                }

                // Only the first background match is kept, so later matches do not replace it.
                if (retval == null)
                {
                    retval = activeForm.InstanceId;
                }
            }

            return retval;
        }

        /// <summary>
        /// Returns None when no recipe form is current. Otherwise the recipe type is converted,
        /// which throws for a type ConvertMedicationType has no case for.
        /// </summary>
        internal PrescriptionPackageType GetCurrentPrescriptionFormularPackageType()
        {
            if (!TryGetCurrentPrescriptionFormularMedicationType(out MedicationType medicationType))
            {
                return PrescriptionPackageType.None;
            }

            return ConvertMedicationType(medicationType);
        }

        /// <summary>
        /// Returns None both when no form is current and when the form's UniqueName cannot be
        /// resolved through the metadata.
        /// </summary>
        internal PrescriptionFormularType GetCurrentPrescriptionFormularType()
        {
            FormInfo activeForm = GetCurrentForm();

            if (activeForm == null 
                || !_FormularService.TryResolvePrescriptionFormularTypeFromMetaData(activeForm.UniqueName, out PrescriptionFormularType retval)
                )
            {
                return PrescriptionFormularType.None;
            }

            return retval;
        }

        internal SearchFilterContext GetCurrentSearchFilterContext()
        {
            // Types without a case, including None and Green, fall back to the Private search
            // context; the T-recipe searches in the T-case context.
            switch (GetCurrentPrescriptionFormularType())
            {
                case PrescriptionFormularType.Btm:
                    return SearchFilterContext.BtmRecipe;
                case PrescriptionFormularType.TRecipe:
                    return SearchFilterContext.TCaseRecipe;
                // Kv and KvE share the KvRecipe context, while KvClassic has its own context.
                case PrescriptionFormularType.Kv:
                case PrescriptionFormularType.KvE:
                    return SearchFilterContext.KvRecipe;
                case PrescriptionFormularType.KvClassic:
                    return SearchFilterContext.KvRecipeClassic;
                case PrescriptionFormularType.Private:
                case PrescriptionFormularType.PrivateE:
                    return SearchFilterContext.Auxiliary;
                case PrescriptionFormularType.SSB:
                    return SearchFilterContext.Lifecare;
                default:
                    return SearchFilterContext.Private;
            }
        }

        internal PackageDataRequest GetPackageDataRequest()
        {
            // Uses the local time at the moment of the call, for the patient the medication
            // service treats as current.
            return GetPackageDataRequest(DateTime.Now);
        }

        internal PackageDataRequest GetPackageDataRequest(DateTime date)
        {
            return _MedicationService.GetPackageDataRequestForActualPatient(date);
        }

        internal PackageDataRequest GetPackageDataRequest(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, DateTime date)
        {
            // Passes a null schein, so the request is built from the patient and date alone.
            return GetPackageDataRequest(patient, null, date);
        }

        internal PackageDataRequest GetPackageDataRequest(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, Dorrezo.Evlerio.Beo.ScheinManagement.Schein schein, DateTime date)
        {
            return _MedicationService.GetPackageDataRequestForPatient(date, patient, schein);
        }

        internal string OpenNewBtmPrescription()
        {
            return _FormularService.OpenNewBtmPrescription();
        }

        internal string OpenNewTRecipePrescription()
        {
            return _FormularService.OpenNewTRecipePrescription();
        }

        internal string OpenNewKvPrescription()
        {
            return _FormularService.OpenNewKvPrescription();
        }

        /// <summary>
        /// Each type opens its own form; Green opens the green form and TRecipe opens the T-recipe
        /// form. Types without a case, including None, throw NotSupportedException.
        /// </summary>
        internal string OpenNewPrescription(PrescriptionFormularType type, DataContext dataContext)
        {
            // Only KvClassic passes the data context on to the service; the other types ignore it.
            switch (type)
            {
                case PrescriptionFormularType.Btm:
                    return _FormularService.OpenNewBtmPrescription();
                case PrescriptionFormularType.Green:
                    return _FormularService.OpenNewGreenPrescription();
                case PrescriptionFormularType.Kv:
                    return _FormularService.OpenNewKvPrescription();
                case PrescriptionFormularType.KvE:
                    return _FormularService.OpenNewKvEPrescription();
                case PrescriptionFormularType.KvClassic:
                    return _FormularService.OpenNewKvClassicPrescription(dataContext);
                case PrescriptionFormularType.Private:
                    return _FormularService.OpenNewPrivatePrescription();
                case PrescriptionFormularType.PrivateE:
                    return _FormularService.OpenNewPrivateEPrescription();
                case PrescriptionFormularType.SSB:
                    return _FormularService.OpenNewSSBPrescription();
                case PrescriptionFormularType.TRecipe:
                    return _FormularService.OpenNewTRecipePrescription();
                default:
                    throw new NotSupportedException($"formulars of type {type} are currently not supported.");
            }
        }

        internal bool ProcessMedicationSearch(string viewKey, PackageDataRequest request)
        {
            return _MedicationService.ProcessMedicationSearch(viewKey, request);
        }

        internal event EventHandler<PrescriptionFormularsChangedEventArgs> PrescriptionFormularsDeleted;
        internal event EventHandler<PrescriptionFormularsChangedEventArgs> PrescriptionFormularsSaved;

        /// <summary>
        /// Wraps the single changed formular in a one-element array. When the event carries no
        /// formular, a placeholder holding only the PrescriptionFormularID stands in for it.
        /// </summary>
        private PrescriptionFormularsChangedEventArgs CreateEventArgs(PrescriptionFormularChangedEventArgs formularEvent)
        {
            PrescriptionFormular changedFormular;

            if (formularEvent.Formular == null) 
            {
                changedFormular = new PrescriptionFormular() { ID = formularEvent.PrescriptionFormularID };
            }
            else
            {
                changedFormular = formularEvent.Formular;
            }

            return new PrescriptionFormularsChangedEventArgs()
            {
                PrescriptionFormulars = new PrescriptionFormular[] { changedFormular }
            };
        }

        private void OnFormularServiceFormularDeleted(object sender, PrescriptionFormularChangedEventArgs e)
        {
            // Returns early when nothing is subscribed, so no event args are built.
            if (PrescriptionFormularsDeleted == null)
            {
                return;
            }
            PrescriptionFormularsChangedEventArgs eventArgs = CreateEventArgs(e);
            if(eventArgs == null)
            {
                return;
            }
            // The facade is passed as the sender instead of the formular service.
            PrescriptionFormularsDeleted(this, eventArgs);
        }

        private void OnFormularServiceFormularSaved(object sender, PrescriptionFormularChangedEventArgs e)
        {
            // Returns early when nothing is subscribed, so no event args are built.
            if (PrescriptionFormularsSaved == null)
            {
                return;
            }
            PrescriptionFormularsChangedEventArgs eventArgs = CreateEventArgs(e);
            if(eventArgs == null)
            {
                return;
            }
            PrescriptionFormularsSaved(this, eventArgs);
        }

        /// <summary>
        /// Returns null when no form is current or when the current form is not a RecipeFormInfo.
        /// </summary>
        internal RecipeFormInfo GetCurrentRecipeFormInfo()
        {
            return GetCurrentForm() as RecipeFormInfo;
        }

        /// <summary>
        /// Chooses an open recipe form that can take the package. The current recipe form is
        /// preferred when it matches; otherwise the last matching background form in ActiveForms
        /// order is used. A current form that only fails CanApplyValue can still be chosen by the
        /// fallback. Returns false and a null ID for a null package or when nothing matches.
        /// </summary>
        internal bool TryGetNextPrescriptionFormularForPackage(Package package, out string prescriptionFormularID)
        {
            prescriptionFormularID = null;

            if (package == null)
            {
                return false;
            }

            // The count is read once, but ActiveForms is read again on every pass. A missing list
            // gives zero passes, which leaves only the fallback.
            int activeFormularCnt = _FormularInfoService.ActiveForms == null ? 0 : _FormularInfoService.ActiveForms.Count;
            RecipeFormInfo actualRecipeFormInfo = GetCurrentRecipeFormInfo();

            for (int i = 0; i < activeFormularCnt; i++)
            {
                // Only recipe forms are considered; any other form type is skipped.
                if (!(_FormularInfoService.ActiveForms[i] is RecipeFormInfo activeFormularInfo))
                {
                    continue;
                }

                //falls der package typ der package informatoin passt und package aktuell an dem activeFormularInfo enhängt -> formularID als Rückgabe setzen
                if (_FormularService.TryResolvePrescriptionFormularTypeFromMetaData(activeFormularInfo.UniqueName, out PrescriptionFormularType formularType)
                    && formularType == package.RequestedFormularType
                    && package.Type.IsCombinable(ConvertMedicationType(activeFormularInfo.Type))
                    && !string.IsNullOrEmpty(activeFormularInfo.InstanceId)
                    && activeFormularInfo.CanApplyValue(package.ToMedication())
                    && _LayoutManager.ActiveChildWindow != null
                    && _LayoutManager.ActiveChildWindow.Views != null
                    && _LayoutManager.ActiveChildWindow.Views.ContainsKey(activeFormularInfo.InstanceId)
                    )
                {
                    // Each later match overwrites this value. For example, with matching
                    // background forms A then B and a current form C that does not match, the
                    // result is B.
                    prescriptionFormularID = activeFormularInfo.InstanceId;

                    //Prüfung, ob das geöffnete Rezept das aktive ist. Falls ja, dann früher out-Parameter zurückgeben, ansonsten durch Schleife laufen lassen
                    if (actualRecipeFormInfo == null
                        || actualRecipeFormInfo != null && string.Compare(actualRecipeFormInfo.InstanceId, activeFormularInfo.InstanceId, StringComparison.InvariantCultureIgnoreCase) == 0
                        )
                    {
                        return true;
                    }
                }
            }

            //Fallback falls kein alternatives Rezept gefunden, aber das aktuelle Rezept vorhanden ist und zum package passt -> setze aktuelles Rezept
            if (string.IsNullOrEmpty(prescriptionFormularID)
                && actualRecipeFormInfo != null
                && _FormularService.TryResolvePrescriptionFormularTypeFromMetaData(actualRecipeFormInfo.UniqueName, out PrescriptionFormularType formularTypeTmp)
                && formularTypeTmp == package.RequestedFormularType
                && package.Type.IsCombinable(ConvertMedicationType(actualRecipeFormInfo.Type))
                )
            {
                prescriptionFormularID = actualRecipeFormInfo.InstanceId;
                return true;
            }

            // True exactly when the loop stored a background match and no current match returned
            // earlier.
            return !string.IsNullOrEmpty(prescriptionFormularID);
        }

        /// <summary>
        /// Removes both subscriptions made in the constructor, so neither event is passed on after
        /// disposal.
        /// </summary>
        public void Dispose()
        {
            _FormularService.FormularSaved -= OnFormularServiceFormularSaved;
            _FormularService.FormularDeleted -= OnFormularServiceFormularDeleted;
        }
    }
}

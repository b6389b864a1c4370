/*
 * Connects form elements bound at "/Patient/Diagnoses" to the current patient's diagnoses. Each
 * bind reads the patient, cost center, diagnosis service and layout manager from the context and,
 * when all four are present, loads the diagnoses once into a shared cache, applies every cached
 * diagnosis to the element and fills in details for items marked deleted. DiagnosesSelector
 * instances are kept in _InternalList, which lets one handler per service event reach every bound
 * selector. That handler applies each assigned or deleted diagnosis of the same patient to all of
 * them. Release unhooks the selector and service handlers and empties both the list and the cache.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Diagnoses
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Dorrezo.Evlerio.Beo;
    using Dorrezo.Evlerio.Beo.Diagnoses;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Client.Layouts;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Security;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
    using Dorrezo.Fxr.Elements;
    using Dorrezo.Fxr.Foundation;
    using Party = Dorrezo.Evlerio.Security.Party;
    using Diagnosis = Dorrezo.Fxr.Elements.Diagnosis;

    /// <summary>
    /// Binds diagnoses binding to patient diagnoses 
    /// </summary>
    public class PatientDiagnosesBinding : BindingBase
    {
        #region Fields (5) 

        /// <summary>
        /// Key passed to the base constructor; it is the path under which this binding is
        /// registered.
        /// </summary>
        public const string BindingKey = "/Patient/Diagnoses";
        private Patient _Patient;
        private CostCenterBase _CostCenter;
        private IDiagnosisService _DiagService;
        private LayoutManagerBase _LayoutManager;
        /// <summary>
        /// Marshalled diagnoses shared by every instance bound here. Null before the first bind and
        /// after release, which makes the next CacheDiagnoses call load them from the service.
        /// </summary>
        private ReadOnlyCollection<Diagnosis> _DiagnosesCache;
        /// <summary>
        /// Records which choice of non-accountable diagnoses the cache was loaded with, so
        /// CacheDiagnoses can tell when it must reload.
        /// </summary>
        private bool _CacheIncludesNonAccountable;
        /// <summary>
        /// Holds only DiagnosesSelector instances. New and deleted diagnoses are pushed to them,
        /// and release unhooks them. While it is empty, the service handlers still need to be
        /// registered.
        /// </summary>
        private readonly IList<DiagnosesSelector> _InternalList = new List<DiagnosesSelector>();
        /// <summary>
        /// Taken from the latest bind's context; IsActiveForm compares a sender's InstanceId
        /// against it.
        /// </summary>
        private string _FormInstanceId;

        #endregion Fields 

        /// <summary>
        /// A DiagnosesSelector with this SelectorType makes the cache include non-accountable
        /// diagnoses.
        /// </summary>
        private const string AUSelectorTypeIdentifier = "AU"; 

        #region Constructors (1) 

        /// <summary>
        /// Initializes a new instance of the <see cref="PatientDiagnosesBinding"/> class.
        /// </summary>
        public PatientDiagnosesBinding()
            : base(BindingKey)
        {
            this.IsOneTimeBinding = false;
        }
        #endregion Constructors 

        #region Methods (13) 
        // Public Methods (4) 

        /// <summary>
        /// Binds the specified instance.
        /// </summary>
        /// <param name="instance">The instance.</param>
        /// <param name="context">The context.</param>
        protected override void OnBind(IBindable instance, BindingContext context)
        {
            // Initialize overwrites the context fields on every bind. If any of the four services
            // is missing, the instance gets no handlers, no diagnoses and no place in the lookup.
            if (this.Initialize(context))
            {
                // The cache is filled again whenever the selector needs a different choice of
                // non-accountable diagnoses than the cache holds.
                this.CacheDiagnoses(IsAuSelectorType(instance), context.DateCreated);
                // Handlers must be registered before the instance joins _InternalList. The service
                // handlers are registered only while that list is still empty, so adding the first
                // selector earlier would leave them unregistered.
                this.RegisterEventHandler(instance);
                this.AddToInternalLookup(instance);
                this.AddDiagnoses(instance);
                // Runs after the cached diagnoses are applied, completing only items that carry
                // the Deleted flag.
                this.AutoCompleteDeletedDiagnoses(instance);
            }
        }

        /// <summary>
        /// Releases the specified bindable.
        /// </summary>
        /// <param name="bindable">The bindable.</param>
        protected override void OnRelease(IBindable bindable)
        {
            // Unhooks every selector before the list is cleared, since afterwards they could no
            // longer be reached.
            foreach (var diagnosesSelector in this._InternalList)
            {
                diagnosesSelector.DiagnosisAssignmentRequested -= this.OnDiagnosisAssignmentRequested;
            }

            // A null cache makes the next OnBind reload from the service.
            this._DiagnosesCache = null;
            this._InternalList.Clear();

            // Matches the single registration made when the first selector was bound.
            this._DiagService.DeregisterAssignDiagnosisHandler(this.OnDiagnosisAssigned);
            this._DiagService.DeregisterDiagnosisDeletedHandler(this.OnDiagnosisDeleted);
        }

        // Private Methods (9) 

        private void AddDiagnoses(IBindable instance)
        {
            // The cache is never null here, because OnBind calls CacheDiagnoses just before this.
            foreach (var diag in this._DiagnosesCache)
            {
                instance.Apply(diag);
            }
        }

        private void AddToInternalLookup(IBindable instance)
        {
            var diagnosesSelector = instance as DiagnosesSelector;
            if (diagnosesSelector != null)
            {
                this._InternalList.Add(diagnosesSelector);
            }
        }

        private void RegisterEventHandler(IBindable instance)
        {
            RegisterSelectorRequestDiagnosisEventHandler(instance);
            RegisterAssignDiagnosesEventHandler();
            RegisterDeleteDiagnosesEventHandler();
        }

        private bool Initialize(BindingContext context)
        {
            this._FormInstanceId = context.FormInstanceId;
            this._Patient = context.Get<Patient>();
            this._CostCenter = context.Get<CostCenterBase>();
            this._DiagService = context.Get<IDiagnosisService>();
            this._LayoutManager = context.Get<LayoutManagerBase>();
            // Succeeds only when all four context services were found.
            return (this._Patient != null && this._CostCenter != null && this._DiagService != null && this._LayoutManager != null);
        }

        private void CacheDiagnoses(bool includeNonAccountable, DateTime date)
        {
            // Reloads when nothing is cached or the flag differs. Example: an "AU" selector binds
            // and the cache loads with non-accountable diagnoses; a plain selector then binds, so
            // the cache reloads without them.
            if (this._DiagnosesCache == null || this._CacheIncludesNonAccountable != includeNonAccountable)
            {
                this._CacheIncludesNonAccountable = includeNonAccountable;
                // The service results come back as FormDiagnosis objects and are converted once,
                // so all later binds reuse the same Diagnosis objects.
                var beoDiagnoses = this._DiagService.GetFormDiagnosis(this._Patient.PatientID, this._CostCenter.ID, true, includeNonAccountable, date,  this._DiagService.CurrentWindow);
                this._DiagnosesCache = FormDiagnosesMarshaller.MarshallFormDiagnoses(beoDiagnoses);
            }
        }

        private static bool IsAuSelectorType(IBindable instance)
        {
            var diagnosesSelector = instance as DiagnosesSelector;
            // Any instance that is not a DiagnosesSelector counts as not AU.
            return diagnosesSelector != null && diagnosesSelector.SelectorType.Equals(AUSelectorTypeIdentifier);
        }

        private void RegisterSelectorRequestDiagnosisEventHandler(IBindable instance)
        {
            var diagnosesSelector = instance as DiagnosesSelector;
            if (diagnosesSelector != null)
            {
                diagnosesSelector.DiagnosisAssignmentRequested += this.OnDiagnosisAssignmentRequested;
            }
        }

        private void RegisterAssignDiagnosesEventHandler()
        {
            // The service handler is registered once. It loops over _InternalList, so selectors
            // bound later need no registration of their own.
            if (this._InternalList.Count == 0)
            {
                this._DiagService.RegisterAssignDiagnosisHandler(this.OnDiagnosisAssigned);
            }
        }

        private void RegisterDeleteDiagnosesEventHandler()
        {
            if (this._InternalList.Count == 0)
            {
                this._DiagService.RegisterDiagnosisDeletedHandler(this.OnDiagnosisDeleted);
            }
        }

        private void OnDiagnosisAssignmentRequested(object sender, ValueArgs<string> e)
        {
            if (sender is DiagnosesSelector)
            {
                // Sends the requested value together with the patient, the current user's ID, the
                // active sub view of the active child window, the current time, and the selector
                // as sender.
                this._DiagService.AssignDiagnosis(e.Value, this._Patient, ((Party) World.Instance.CurrentUser).ID, this._LayoutManager.ActiveChildWindow.ActiveSubView, DateTime.Now, sender);
            }
        }

        private void OnDiagnosisAssigned(object sender, FormDiagnosisAddedEventArgs args)
        {
            // Diagnoses for any other patient are ignored.
            if (this.IsActivePatient(args.PatientId))
            {
                this.ApplyDiagnosis(sender, args.FormDiagnosis);
            }
        }

        private void ApplyDiagnosis(object sender, FormDiagnosis diagnosis)
        {
            var fxrDiagnosis = FormDiagnosesMarshaller.MarshallFormDiagnosis(diagnosis);
            // Every bound selector receives the new diagnosis as an item.
            foreach (var diagSelector in this._InternalList)
            {
                diagSelector.Apply(fxrDiagnosis);
            }

            // A selector that requested the assignment also gets the new diagnosis as its
            // selection.
            if (sender is DiagnosesSelector)
            {
                (sender as DiagnosesSelector).SelectedDiagnosis = fxrDiagnosis;
            }

            // When the sender is this binding's form, the diagnosis fills only the first selector
            // with no selection. Example: A has a selection and B and C are empty, so B gets it
            // and the break leaves C empty.
            if (this.IsActiveForm(sender))
            {
                foreach (var diagnosesSelector in this._InternalList)
                {
                    if (!diagnosesSelector.HasSelectedDiagnosis)
                    {
                        diagnosesSelector.SelectedDiagnosis = fxrDiagnosis;
                        break;
                    }
                }
            }
        }

        private void OnDiagnosisDeleted(object sender, FormDiagnosisAddedEventArgs args)
        {
            if (this.IsActivePatient(args.PatientId))
            {
                foreach (var diagSelector in this._InternalList)
                {
                    // A fresh object is marshalled for each selector, so each one receives its own
                    // Diagnosis with Deleted set.
                    var fxrDiagnosis = FormDiagnosesMarshaller.MarshallFormDiagnosis(args.FormDiagnosis);
                    fxrDiagnosis.Deleted = true;
                    diagSelector.Apply(fxrDiagnosis);
                }
            }
        }

        private bool IsActivePatient(long patientId)
        {
            return patientId == this._Patient.PatientID;
        }

        private bool IsActiveForm(object sender)
        {
            var formView = sender as IFormView;
            // Instance ids must match exactly (ordinal comparison); senders that are not form
            // views never match.
            return formView != null && string.Compare(formView.InstanceId, this._FormInstanceId, StringComparison.Ordinal) == 0;
        }

        /// <summary>
        /// Autocompletes the deleted diagnoses. There are a few missing properties supplied by the client for deleted diagnoses which have to be autocompleted.
        /// </summary>
        /// <param name="instance">The instance.</param>
        private void AutoCompleteDeletedDiagnoses(IBindable instance)
        {
            var diagnosesSelector = instance as DiagnosesSelector;
            if (diagnosesSelector != null)
            {
                // Only items with Deleted set are completed; all others stay as they are.
                foreach (Diagnosis fxrDiagnosis in diagnosesSelector.Items)
                {
                    if (fxrDiagnosis.Deleted)
                    {
                        this.UpdateDeletedDiagnosis(fxrDiagnosis);
                    }
                }
            }
        }

        private void UpdateDeletedDiagnosis(Diagnosis fxrDiagnosis)
        {
            // The lookup uses the item's IcdCode. When nothing is found, the item is left
            // unchanged.
            Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis archiveDiagnosis = this._DiagService.GetDiagnosisByFK6001(fxrDiagnosis.IcdCode);
            if (archiveDiagnosis != null)
            {
                fxrDiagnosis.Date = archiveDiagnosis.Date;
                fxrDiagnosis.IsAccountable = archiveDiagnosis.AccountableDiagnosis;
                // Primary exactly when FK6103 is null or empty.
                fxrDiagnosis.IsPrimary = string.IsNullOrEmpty(archiveDiagnosis.FK6103);
                fxrDiagnosis.DiagnosisText = archiveDiagnosis.FK6130;
            }
        }

        #endregion Methods 
    }
}

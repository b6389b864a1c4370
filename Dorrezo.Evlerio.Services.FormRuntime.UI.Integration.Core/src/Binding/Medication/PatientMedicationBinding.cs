/*
 * Connects the medication selector elements of a form to the patient's medication and aid
 * services. On bind it reads the patient, both services and the form instance id from the context,
 * and forwards search requests from a MedicationSelector to the command handler. It also
 * subscribes to the services' prescription events, which carry packages or aid items for this form
 * and patient into ApplyPackages. A static lookup shared by all instances of this binding records
 * which bindables belong to which form instance. OnRelease detaches the handlers and removes the
 * form's entry.
 */
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Util;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Evlerio.Client.Services.Aids;
using System;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Medication
{
    public class PatientMedicationBinding : BindingBase
    {
        private const string BindingKey = "/Patient/Mediacation";

        private MedicationBindingCommandHandler _CommandHandler;
        private Beo.PatientManagement.Patient _Patient;
        private IMedicationService _MedicationService;

        private IAidService _AidService;

        /// <summary>
        /// Static, so all bindings of this type share one map from form instance id to bound
        /// elements, and the form-level check in RegisterFormInstancePrescribePackageEventListener
        /// sees entries added by other instances.
        /// </summary>
        private static readonly BindableInstanceLookup _Lookup = new BindableInstanceLookup();
        private string _FormInstanceId;

        public PatientMedicationBinding()
            : base(BindingKey)
        {
            IsOneTimeBinding = false;
        }

        protected override void OnBind(IBindable instance, BindingContext context)
        {
            // Nothing is wired when the patient, either service or the form instance id is
            // missing.
            if (Initialize(context))
            {
                RegisterRequestPackageEventHandler(instance);
                // Must run before AddToInternalLookup. The service listeners are attached only
                // while the form id is not yet in the lookup, so only the first bindable of a form
                // subscribes.
                RegisterFormInstancePrescribePackageEventListener();
                AddToInternalLookup(instance);
            }
        }

        private bool Initialize(BindingContext context)
        {
            _Patient = context.Get<Beo.PatientManagement.Patient>();
            _MedicationService = context.Get<IMedicationService>();
            _AidService = context.Get<IAidService>();
            _FormInstanceId = context.FormInstanceId;

            // The handler is created even when the checks on the next line fail.
            _CommandHandler = new MedicationBindingCommandHandler(context, _Lookup);

            return _Patient != null && _MedicationService != null && _AidService != null && !string.IsNullOrEmpty(_FormInstanceId);
        }

        private void RegisterFormInstancePrescribePackageEventListener()
        {
            if (!_Lookup.Contains(_FormInstanceId))
            {
                _MedicationService.PackagePrescriptionRequested += _MedicationService_PackagePrescriptionRequested;
                _AidService.AidPrescriptionRequested += _AidService_AidPrescriptionRequested;
            }
        }

        private void RegisterRequestPackageEventHandler(IBindable instance)
        {
            var selector = instance as MedicationSelector;
            if (selector != null)
            {
                selector.PackagePrescriptionRequested += OnPackagePrescriptionRequested;
            }
        }

        private void AddToInternalLookup(IBindable instance)
        {
            _Lookup.Add(_FormInstanceId, instance);
        }

        private void OnPackagePrescriptionRequested(object sender, ValueArgs<string> args)
        {
            var sel = sender as MedicationSelector;
            if (sel != null)
            {
                _CommandHandler.RequetsPackage(sel, args.Value);
            }
        }

        /// <summary>
        /// Acts only for the current patient and only for KV or AMTHO request types; each package
        /// is then applied only if it targets this form instance.
        /// </summary>
        private void _MedicationService_PackagePrescriptionRequested(object sender, PackagePrescriptionRequestedEventArgs e)
        {
            if (IsActualPatient(e.PatientID))
            {
                if (IsPrescriptionFormularRequestType(e) || IsAMTHOFormularRequestType(e))
                    foreach (var package in e.Packages)
                    {
                        if (IsCorrectPackageInstanceId(package))
                        {
                            _CommandHandler.ApplyPackages(package);
                        }
                    }
                }
        }

        /// <summary>
        /// Aid items skip the request type check. Each matching item is converted into a package of
        /// Auxiliary type and then follows the same ApplyPackages path as medications.
        /// </summary>
        private void _AidService_AidPrescriptionRequested(object sender, AidPrescriptionRequestedEventArgs e)
        {
            if (IsActualPatient(e.PatientID))
            {
                foreach (var aidItem in e.AidItems)
                {
                    if (IsCorrectAidInstanceId(aidItem))
                    {
                        _CommandHandler.ApplyPackages(aidItem.ConvertToMedicationPackage());
                    }
                }
            }
        }

        /// <summary>
        /// Compares with invariant-culture rules; only a package whose target id matches this
        /// binding's form id passes.
        /// </summary>
        private bool IsCorrectPackageInstanceId(Package package)
        {
            return String.Compare(package.RequestedFormularInstanceID, _FormInstanceId, StringComparison.InvariantCulture) == 0;
        }

        private bool IsCorrectAidInstanceId(AidItem aid)
        {
            return String.Compare(aid.RequestedFormularInstanceID, _FormInstanceId, StringComparison.InvariantCulture) == 0;
        }

        private static bool IsPrescriptionFormularRequestType(PackagePrescriptionRequestedEventArgs args)
        {
            return args != null && args.RequestType == PrescriptionRequestType.KVFormular;
        }

        private static bool IsAMTHOFormularRequestType(PackagePrescriptionRequestedEventArgs args)
        {
            return args != null && args.RequestType == PrescriptionRequestType.AMTHOFormular;
        }

        /// <summary>
        /// Uses the _Patient set by Initialize; the service handlers are attached only after
        /// Initialize found it non-null.
        /// </summary>
        private bool IsActualPatient(long patientId)
        {
            return _Patient.PatientID == patientId;
        }

        /// <summary>
        /// Removes the form's whole lookup entry, not just this bindable, so other bindables of the
        /// same form are no longer found there. The service handlers are detached from this binding
        /// instance in every case.
        /// </summary>
        protected override void OnRelease(IBindable bindable)
        {
            var formInstanceId = _Lookup.GetFormInstanceId(bindable);
            var sel = bindable as MedicationSelector;
            if (sel != null)
            {
                sel.PackagePrescriptionRequested -= OnPackagePrescriptionRequested;
            }
            if (!string.IsNullOrEmpty(formInstanceId))
            {
                _Lookup.Remove(formInstanceId);
            }

            if (_MedicationService != null)
            {
                _MedicationService.PackagePrescriptionRequested -= _MedicationService_PackagePrescriptionRequested;
            }
            if (_AidService != null)
            {
                _AidService.AidPrescriptionRequested -= _AidService_AidPrescriptionRequested;
            }
        }
    }
}

/*
 * Produces the IK number of the patient's insurance card for a form. OnBind fills the fields from
 * the context, taking the service's current Schein when none was passed, and applies a value only
 * when patient and cost center are present; GetBindingResult then picks the card through
 * GetCurrentKVK and decides from the Schein type and the patient's private flag whether an IK is
 * printed.
 */
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    /// <summary>
    /// Binding for form elemements related to the nr ik of a patients health insurance fund.
    /// </summary>
    public class PatientHealthInsurfaceFundNrIkBinding : BindingBase
    {
        private Patient _Patient;
        private CostCenterBase _CostCenter;
        private IScheinManagementService _SmService;
        private IPatientManagementService _PmService;
        private Schein _Schein;

        /// <summary>Unique binding key.</summary>
        public const string BindingKey = "/Patient/HealthInsuranceFundIk";

        /// <summary>
        /// Constructor of the binding class
        /// </summary>
        public PatientHealthInsurfaceFundNrIkBinding()
            : base(BindingKey)
        {
        }

        /// <summary>
        /// Performs the select operation
        /// </summary>
        /// <param name="instance">The instance to bind.</param>
        /// <param name="context">The binding context.</param>
        protected override void OnBind(IBindable instance, BindingContext context)
        {
            _Patient = context.Get<Patient>();
            _CostCenter = context.Get<CostCenterBase>();
            _SmService = context.Get<IScheinManagementService>();
            _PmService = context.Get<IPatientManagementService>();
            _Schein = context.Get<Schein>();

            if (_Schein is null && _SmService is not null)
            {
                _Schein = _SmService.CurrentSchein;
            }

            // No Schein service is required here; a null Schein just skips the Schein-specific
            // checks and the KvkId lookup.
            if (_Patient is not null && _CostCenter is not null)
                instance.Apply(GetBindingResult());
        }

        private string GetBindingResult()
        {
            string outValue = string.Empty;
            bool isBGPatient = _Schein is BGSchein;
            bool isIGeLPatient = _Schein is IGELSchein;

            KVK kvk = GetCurrentKVK(_Patient, _Schein);

            if (kvk is not null)
            {
                // Private and IGeL Scheins leave the field empty unless the card is a foreign
                // insurance.
                if (_Schein is PrivatSchein || _Schein is IGELSchein)
                    if (kvk.InsuranceType != InsuranceTypes.Auslänndische)
                        return outValue;

                // A private patient gets an IK only under a BG or IGeL Schein; an IGeL Schein
                // reaches this point only with a foreign insurance card.
                if (!_Patient.IsPrivatePatient || isBGPatient || isIGeLPatient)
                {
                    // A null IK becomes empty; a 7-character IK such as 1234567 becomes 101234567,
                    // and any other length is kept unchanged.
                    string iknr = kvk.IK is not null ? kvk.IK : string.Empty;

                    //KBV needs an IK with at least 9 char -> prefix 10 for 7 char IKs
                    if (iknr.Length == 7)
                    {
                        iknr = "10" + iknr;
                    }

                    outValue = iknr;
                }
            }

            return outValue;
        }

        /// <summary>
        /// Same lookup order as in the fund name binding: matching KvkId among the patient's cards,
        /// then the patient management service, then patient.GetKvk().
        /// </summary>
        private KVK GetCurrentKVK(Patient patient, Schein schein)
        {
            if (patient is null)
                return null;

            KVK kvk = null;

            if (schein is not null)
            {
                long kvkId = schein.KvkId;

                foreach (KVK current in patient.KVKs)
                    if (current.KVKID == kvkId)
                    {
                        kvk = current;
                        break;
                    }

                if (kvk is null)
                    kvk = _PmService.GetKvkByKvkID(kvkId);
            }

            if (kvk is null)
                kvk = patient.GetKvk();

            return kvk;
        }
    }
}

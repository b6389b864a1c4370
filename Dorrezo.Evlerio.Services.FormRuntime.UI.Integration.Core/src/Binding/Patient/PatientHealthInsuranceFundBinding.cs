/*
 * Produces the insurance fund name for a form, or an empty string when none applies. OnBind calls
 * Initialize, which copies patient, cost center, services, Schein and form key from the context
 * into fields, and then GetBindingResult, which reads those fields; GetBindingResult must only run
 * after Initialize returned true. The Schein type, the form key and the card's insurance type
 * decide between an empty value, the text "Privat", a contact name or the printed fund name.
 */
using System;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    using IPatientManagementService = Dorrezo.Evlerio.Client.Services.IPatientManagementService;

    /// <summary>
    /// Binding for form elemements related to the healt insurance fund of a patient.
    /// </summary>
    public class PatientHealthInsuranceFundBinding : BindingBase
    {
        private Patient _Patient;
        private CostCenterBase _CostCenter;
        private IScheinManagementService _SmService;
        private IPatientManagementService _PmService;
        private Schein _Schein;
        private IKTService _KtService;
        private FormResolutionKey _FormKey;
        private const int MaxCharactersForBindingValue = 24;
        private const string PatientPrivateInsuranceTypeValue = "Privat";

        /// <summary>Unique binding key.</summary>
        public const string BindingKey = "/Patient/HealthInsuranceFund";

        /// <summary>
        /// Constructor of the binding class
        /// </summary>
        public PatientHealthInsuranceFundBinding()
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
            if (Initialize(context))
                instance.Apply(GetBindingResult());
        }

        /// <summary>
        /// Returns true only when patient, cost center, Schein service and KT service were all
        /// found; a Schein passed in the context wins over the service's CurrentSchein, and a
        /// missing patient management service does not stop the binding.
        /// </summary>
        internal bool Initialize(BindingContext context)
        {
            _Patient = context.Get<Patient>();
            _CostCenter = context.Get<CostCenterBase>();
            _SmService = context.Get<IScheinManagementService>();
            _PmService = context.Get<IPatientManagementService>();
            _Schein = context.Get<Schein>();

            if (_Schein is null && _SmService is not null)
                _Schein = _SmService.CurrentSchein;

            _KtService = context.Get<IKTService>();
            _FormKey = context.Key;

            return _Patient is not null && _CostCenter is not null && _SmService is not null && _KtService is not null;
        }

        internal string GetBindingResult()
        {
            string outValue = string.Empty;

            // If neither the context nor CurrentSchein gave a Schein, the valid Schein of the
            // current quarter is tried; it may still be null, which the later steps handle.
            if (_Schein is null)
                _Schein = _SmService.GetValidScheinForCurrentQuarter();

            KVK kvk = GetCurrentKVK(_Patient, _Schein);

            if (kvk is null)
                return outValue;

            // The printed-name lookup below uses this instance from ServiceManager, not the
            // _KtService taken from the context.
            var ktService = ServiceManager.GetService<IKTService>();

            if (IsPrivateRecipeForm() && kvk.InsuranceType == InsuranceTypes.Privat)
                return outValue;

            // Private and IGeL Scheins print "Privat" unless the card is a foreign insurance,
            // which falls through to the name lookup.
            if (_Schein is PrivatSchein || _Schein is IGELSchein)
                if (kvk.InsuranceType != InsuranceTypes.Auslänndische)
                    return PatientPrivateInsuranceTypeValue;

            // For a BG Schein with a non-negative BG_ID, the name of the single matching contact
            // is returned as is, without the 24-character cut; zero or several matches fall
            // through to the card's fund name.
            if (_Schein is BGSchein)
            {
                long bgId = ((BGSchein)_Schein).BG_ID;

                if (bgId >= 0)
                {
                    using var contactService = Dorrezo.Common.Services.ServiceManager.GetService<IContactService>();
                    var request = new ContactListRequest { ContactId = bgId };
                    var contactList = contactService.GetContactsBy(request);

                    if (contactList is not null && contactList.Length == 1)
                    {
                        return contactList[0].Name;
                    }
                }
            }

            if (kvk is not null)
            {
                // Without a VKNR, a KT service or a Schein the card's KVName is used; otherwise
                // the printed name for VKNR, FK4106 and the Schein's creation date is taken,
                // falling back to KVName when empty.
                if (string.IsNullOrEmpty(kvk.VKNR) || ktService is null || _Schein is null)
                    outValue = kvk.KVName;
                else
                {
                    string bedruckungskassenName = ktService.GetKassennameBedruckung(kvk.VKNR, _Schein.FK4106, _Schein.CreationDate);
                    outValue = string.IsNullOrEmpty(bedruckungskassenName) ? kvk.KVName : bedruckungskassenName;
                }

                // A foreign insurance with no name at all still prints "Privat".
                if (string.IsNullOrEmpty(outValue) && kvk.InsuranceType == InsuranceTypes.Auslänndische)
                    outValue = PatientPrivateInsuranceTypeValue;
            }

            return TrimValueToKBVRestrictions(outValue);
        }

        /// <summary>
        /// Prefers the patient's card whose KVKID equals the Schein's KvkId, then asks the patient
        /// management service for that id, and finally takes patient.GetKvk(); with no Schein only
        /// the last step runs.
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

        private bool IsPrivateRecipeForm()
        {
            return _FormKey.Equals(new FormResolutionKey("DORREZO_DE_RezeptPrivat", new DateTime(2006, 1, 1))) ||
                   _FormKey.Equals(FormularDefinitions.MusterPRezept) ||
                   _FormKey.Equals(FormularDefinitions.MusterPRezept_Rev1) ||
                   _FormKey.Equals(new FormResolutionKey("CO_DE_RezeptPrivat", new DateTime(2012, 10, 1)));
        }

        /// <summary>
        /// Null and empty values pass through; longer values keep their first 24 characters, so a
        /// 30-character name loses its last 6.
        /// </summary>
        private static string TrimValueToKBVRestrictions(string value)
        {
            if (!string.IsNullOrEmpty(value) && value.Length > MaxCharactersForBindingValue)
            {
                value = value.Substring(0, MaxCharactersForBindingValue);
            }

            return value;
        }
    }
}

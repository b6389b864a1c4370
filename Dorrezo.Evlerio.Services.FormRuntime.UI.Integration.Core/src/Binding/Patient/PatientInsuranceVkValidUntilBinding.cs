/*
 * Produces the card's expiry as month and two-digit year for a form, skipped entirely for BG, IGeL
 * and Private Scheins.
 */
using System;
using System.Globalization;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    public class PatientInsuranceVkValidUntilBinding : BindingBase
    {
        /// <summary>Unique binding key.</summary>
        public const string BindingKey = "/Patient/InsuranceVkValidUntil";
        private IScheinManagementService _SmService;
        private Schein _Schein;

        /// <summary>
        /// Constructor of the binding class
        /// </summary>
        public PatientInsuranceVkValidUntilBinding()
            : base(BindingKey)
        {
        }

        protected override void OnBind(IBindable instance, BindingContext context)
        {
            Patient patient = context.Get<Patient>();
            _SmService = context.Get<IScheinManagementService>();
            _Schein = context.Get<Schein>();
            // A Schein in the context wins; otherwise the Schein service's current Schein decides
            // whether the value is written.
            if (_Schein is null && _SmService is not null)
            {
                _Schein = _SmService.CurrentSchein;
            }

            // Private Scheins suppress the binding as well.
            bool isBgOrIGeLPatient = _Schein is BGSchein || _Schein is IGELSchein || _Schein is PrivatSchein;

            if (patient is not null && !isBgOrIGeLPatient)
                instance.Apply(GetBindingResult(patient));
        }

        private static string GetBindingResult(Patient patient)
        {
            string outValue = string.Empty;

            if (patient.GetKvk() is not null)
            {
                // The format escapes the slash, so it prints literally regardless of the culture's
                // date separator: month 3 of a year ending in 27 renders as 03/27; a missing card
                // or ValidUntil gives an empty string.
                if (patient.GetKvk().ValidUntil is not null)
                    outValue = ((DateTime)patient.KVK.ValidUntil).ToString("MM\\/yy", CultureInfo.CurrentCulture);
            }

            return outValue;
        }
    }
}

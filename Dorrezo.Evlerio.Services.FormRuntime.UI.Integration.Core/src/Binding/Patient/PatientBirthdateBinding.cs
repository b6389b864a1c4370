/*
 * Binds the patient's birth date as a nullable DateTime, applying nothing when the context holds
 * no patient.
 */
using System;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
	public class PatientBirthdateBinding : BindingBase
	{
		private const string BindingKey = "/Patient/Birthdate";

		public PatientBirthdateBinding() : base(BindingKey) { }

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			var patient = context.Get<Beo.PatientManagement.Patient>();
			if (patient != null)
			{
				instance.Apply(GetBindingResult(patient));
			}
		}

		private static DateTime? GetBindingResult(Beo.PatientManagement.Patient patient)
		{
			DateTime? result = null;
			if (patient != null)
			{
				// Passes BirthDayAsDateTime through unchanged, so a null birth date reaches Apply
				// as null rather than being skipped the way a missing patient is.
				result = patient.BirthDayAsDateTime;
			}
			return result;
		}
	}
}

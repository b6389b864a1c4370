/*
 * Binds the patient's FormattedBirthDate text to the field, and applies nothing when the context
 * holds no patient.
 */
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
	public class PatientBirthdateLongBinding : BindingBase
	{
		public const string BindingKey = "/Patient/BirthdateLong";

		public PatientBirthdateLongBinding() : base(BindingKey) { }

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			var patient = context.Get<Beo.PatientManagement.Patient>();
			if (patient != null)
			{
				instance.Apply(GetBindingResult(patient));
			}
		}

		private static string GetBindingResult(Beo.PatientManagement.Patient patient)
		{
			string result = string.Empty;
			if (patient != null)
			{
				// The string is used exactly as the patient formats it. The null check only
				// matters for a direct call without a patient, which returns an empty string.
				result = patient.FormattedBirthDate;
			}
			return result;
		}
	}
}

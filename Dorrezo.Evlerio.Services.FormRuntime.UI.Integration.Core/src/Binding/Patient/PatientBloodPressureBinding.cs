/*
 * Binds the blood pressure as "systolic/diastolic" text when both readings are set.
 */
using System.Text;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
	public class PatientBloodPressureBinding : BindingBase
	{
		public const string BindingKey = "/Patient/BloodPressure";

		public PatientBloodPressureBinding() : base(BindingKey) { }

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
			string systolic = string.Empty;

			// Both values must be positive; if either is zero or negative, the field gets an empty
			// string. For example, 120 and 80 give "120/80", while 120 and 0 give "".
			if (patient.BloodPressureSystolic > 0 && patient.BloodPressureDiastolic > 0)
			{
				StringBuilder sb = new StringBuilder();
				sb.Append(patient.BloodPressureSystolic);
				sb.Append("/");
				sb.Append(patient.BloodPressureDiastolic);
				systolic = sb.ToString();
			}

			return systolic;
		}
	}
}

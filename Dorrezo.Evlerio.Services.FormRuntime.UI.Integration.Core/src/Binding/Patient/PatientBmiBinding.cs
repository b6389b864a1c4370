/*
 * Computes the body mass index from the stored height and weight and binds it as text, rounded to
 * one decimal.
 */
using System;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
	public class PatientBmiBinding : BindingBase
	{
		public const string BindingKey = "/Patient/BMI";

		public PatientBmiBinding() : base(BindingKey) { }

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

			if (patient.Height > 0 && patient.Weight > 0)
			{
				// Weight is divided by 1000 and height by 100 before the formula. Weight 75000 and
				// height 180 give 75 / (1.8 × 1.8) ≈ 23.148, shown as 23.1. Convert.ToString uses
				// the current culture's decimal separator. A non-positive value gives "".
				double weightInKilogram = patient.Weight / 1000f;
				double bodyHeightInMeter = patient.Height / 100f;

				result = Convert.ToString(Math.Round(weightInKilogram / (bodyHeightInMeter * bodyHeightInMeter), 1));
			}

			return result;
		}
	}
}

/*
 * Binds the stored weight divided by 1000 as text, rounded to two decimals.
 */
using System;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
	public class PatientBodyWeightBinding : BindingBase
	{
		public const string BindingKey = "/Patient/BodyWeight";

		public PatientBodyWeightBinding() : base(BindingKey) { }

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

			if (patient.Weight > 0)
			{
				// Non-positive weights give an empty string. 75500 becomes 75.5 and 72150 becomes
				// 72.15, with the decimal separator taken from the current culture.
				result = Convert.ToString(Math.Round(patient.Weight / 1000f, 2));
			}

			return result;
		}
	}
}

/*
 * Binds the stored height divided by 100 as text, rounded to two decimals.
 */
using System;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
	public class PatientBodyHeightBinding : BindingBase
	{
		public const string BindingKey = "/Patient/BodyHeight";

		public PatientBodyHeightBinding() : base(BindingKey) { }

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

			if (patient.Height > 0)
			{
				// Heights of zero or less yield an empty string. 180 becomes 1.8 and 175 becomes
				// 1.75, with the decimal separator taken from the current culture.
				result = Convert.ToString(Math.Round(patient.Height / 100f, 2));
			}

			return result;
		}
	}
}

/*
 * Binds the patient's age in years as of today as text, or applies nothing when the context holds
 * no patient.
 */
using System;
using System.Windows;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
	public class PatientAgeBinding : BindingBase
	{
		public const string BindingKey = "/Patient/Age";

		public PatientAgeBinding() : base(BindingKey) { }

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
			var result = string.Empty;
			if (patient != null)
			{
				// Age is measured against today's date, so the value changes from day to day. A
				// negative result leaves the field empty: -1 gives "" while 0 gives "0".
				var age = patient.GetAgeAtSpecificDate(DateTime.Today);
				if (age > -1)
				{
					result = age.ToString();
				}
			}
			return result;
		}
	}
}

/*
 * Binds the patient's DayOfDelivery value only when the patient exists and the value is not null;
 * otherwise no Apply call is made, so nothing is written to the field.
 */
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
	public class PatientDayOfDeliveryBinding : BindingBase
	{
		public const string BindingKey = "/Patient/DayOfDelivery";

		public PatientDayOfDeliveryBinding() : base(BindingKey) { }

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			var patient = context.Get<Beo.PatientManagement.Patient>();
			if (patient != null)
			{
				if (patient.DayOfDelivery != null)
				{
					instance.Apply(patient.DayOfDelivery);
				}
			}
		}
	}
}

/*
 * Binds the patient's regular City with no fallback to an alternative city. An empty or null city
 * means no Apply call is made.
 */
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
	public class PatientDomicileBinding : BindingBase
	{
		public const string BindingKey = "/Patient/Domicile";

		public PatientDomicileBinding() : base(BindingKey) { }

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			var patient = context.Get<Beo.PatientManagement.Patient>();
			if (patient != null)
			{
				if (!string.IsNullOrEmpty(patient.City))
				{
					instance.Apply(patient.City);
				}
			}
		}
	}
}

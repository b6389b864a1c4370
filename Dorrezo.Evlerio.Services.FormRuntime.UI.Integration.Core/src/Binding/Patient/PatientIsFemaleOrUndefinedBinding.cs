/*
 * Maps the patient's gender to the value for a female-or-undefined field.
 */
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
	public class PatientIsFemaleOrUndefinedBinding : BindingBase
	{
		public const string BindingKey = "/Patient/Gender/IsFemaleOrUndefined";
		private const string _Group = "Gender";
		private const string _Value = "W";

		public PatientIsFemaleOrUndefinedBinding()
			: base(BindingKey)
		{
		}

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			var patient = context.Get<Beo.PatientManagement.Patient>();
			if (patient == null)
			{
				return;
			}

			instance.Apply(GetBindingResult(patient));
		}

		private static string
		GetBindingResult(Beo.PatientManagement.Patient patient)
		{
			// Female yields "W", undefined yields "X", and any other gender yields an empty
			// string. A missing patient makes OnBind return before anything is applied.
			if (patient.Gender == GenderDef.female)
			{
				return "W";
			}
			return GenderDef.undefined != patient.Gender ? "" : "X";
		}
	}
}

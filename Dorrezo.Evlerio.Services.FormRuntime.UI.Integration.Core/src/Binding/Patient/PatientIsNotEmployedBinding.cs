/*
 * Binds a radio button in group "Employed" with value "No". It is checked only when the
 * patient-management service reports the patient as not employed, and nothing is applied unless
 * both service and patient are present.
 */
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
	public class PatientIsNotEmployedBinding : BindingBase
	{
		private const string BindingKey = "/Patient/Employed/No";
		private const string Group = "Employed";
		private const string Value = "No";

		public PatientIsNotEmployedBinding()
			: base(BindingKey)
		{
			// Sets the base class's IsOneTimeBinding flag to false; none of the other bindings
			// shown here set it.
			IsOneTimeBinding = false;
		}

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			IPatientManagementService service = context.Get<IPatientManagementService>();
			Beo.PatientManagement.Patient patient = context.Get<Beo.PatientManagement.Patient>();

			if (service.IsNotNull() && patient.IsNotNull())
			{
				instance.Apply(GetBindingResult(service, patient));
			}
		}

		private static RadioButtonBindingInfo GetBindingResult(IPatientManagementService service, Beo.PatientManagement.Patient patient)
		{
			EmploymentState employmentState = service.GetEmploymentStateOfPatient(patient.PatientID);

			// Only an explicit Employed value of false checks the button. A null state, an
			// Employed without a value, or Employed being true all leave it unchecked.
			if (employmentState != null && employmentState.Employed.HasValue)
			{
				return new RadioButtonBindingInfo(employmentState.Employed.Value == false, Group, Value);
			}

			return new RadioButtonBindingInfo(false, Group, Value);
		}
	}
}

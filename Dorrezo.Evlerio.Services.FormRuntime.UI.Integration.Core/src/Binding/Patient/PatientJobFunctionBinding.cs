/*
 * Binds the patient's job description from the employment state that the patient-management
 * service returns. Nothing is applied unless both the service and the patient are in the context.
 */
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
	public class PatientJobFunctionBinding : BindingBase
	{
		public const string BindingKey = "/Patient/JobFunction";

		public PatientJobFunctionBinding()
			: base(BindingKey)
		{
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

		private static string GetBindingResult(IPatientManagementService service, Beo.PatientManagement.Patient patient)
		{
			EmploymentState employmentState = service.GetEmploymentStateOfPatient(patient.PatientID);

			if (employmentState == null)
			{
				return string.Empty;
			}

			// A missing employment state gives an empty string, but an EmployedAs value of null is
			// passed on unchanged.
			return employmentState.EmployedAs;
		}
	}
}

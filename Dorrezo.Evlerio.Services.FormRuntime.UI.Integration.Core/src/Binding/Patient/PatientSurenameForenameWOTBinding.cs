/*
 * Binds the patient's NameFirstnameWOT value as it stands, without trimming or a length limit, and
 * makes no Apply call when the context has no patient.
 */
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
	public class PatientSurenameForenameWOTBinding : BindingBase
	{
		public const string BindingKey = "/Patient/SurenameForenameWOT";

		public PatientSurenameForenameWOTBinding()
			: base(BindingKey)
		{
		}

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			var patient = context.Get<Beo.PatientManagement.Patient>();

			if (patient != null)
			{
				var result = patient.NameFirstnameWOT;
				instance.Apply(result);
			}
		}
	}
}

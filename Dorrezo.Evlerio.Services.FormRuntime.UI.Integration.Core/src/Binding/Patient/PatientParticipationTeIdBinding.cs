/*
 * Always applies an empty string to the participation-ID field, regardless of what the binding
 * context contains.
 */
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
	public class PatientParticipationTeIdBinding : BindingBase
	{
		public const string BindingKey = "/Patient/TeParticipationId";

		public PatientParticipationTeIdBinding()
			: base(BindingKey)
		{
		}

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			instance.Apply(string.Empty);
		}
	}
}

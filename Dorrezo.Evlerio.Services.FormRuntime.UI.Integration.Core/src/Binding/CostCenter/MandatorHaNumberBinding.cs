/*
 * Fills a form field with the care provider's HAEV_Mitgliedsnummer. It applies only when a care
 * provider is in the context and the number has text; otherwise the field keeps its value.
 */
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter
{
    using Dorrezo.Evlerio.Security;

    public class MandatorHaNumberBinding : BindingBase
    {
        public const string BindingKey = "/Mandator/HA/Number";

        public MandatorHaNumberBinding() : base(MandatorHaNumberBinding.BindingKey)
        {
        }

        protected override void OnBind(IBindable instance, BindingContext context)
        {
            CareProvider _careProvider = context.Get<CareProvider>();
            if (_careProvider != null && !string.IsNullOrEmpty(_careProvider.HAEV_Mitgliedsnummer))
            {
                instance.Apply<string>(_careProvider.HAEV_Mitgliedsnummer);
            }
        }
    }
}

/*
 * Fills a form field with the care provider's title. Nothing is applied when the context has no
 * care provider or the title is null or empty, so the field keeps the value it had.
 */
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CareProvider
{
    using Dorrezo.Evlerio.Security;

    public class CareProviderTitleBinding : BindingBase
    {
        public const string BindingKey = "/CareProvider/Title";

        public CareProviderTitleBinding()
            : base(CareProviderTitleBinding.BindingKey)
        {
        }

        protected override void OnBind(IBindable instance, BindingContext context)
        {
            CareProvider careProvider = context.Get<CareProvider>();
            if (careProvider != null)
            {
                if (!string.IsNullOrEmpty(careProvider.Titel))
                {
                    instance.Apply<string>(careProvider.Titel);
                }
            }
        }
    }
}

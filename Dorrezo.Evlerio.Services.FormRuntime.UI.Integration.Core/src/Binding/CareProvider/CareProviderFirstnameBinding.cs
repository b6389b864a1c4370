/*
 * Fills a form field with the care provider's first name taken from the binding context, and
 * leaves the field untouched when no care provider is present.
 */
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CareProvider
{
    using Dorrezo.Evlerio.Security;

    public class CareProviderFirstnameBinding : BindingBase
    {
        public const string BindingKey = "/CareProvider/Firstname";

        public CareProviderFirstnameBinding() : base(CareProviderFirstnameBinding.BindingKey)
        {
        }

        protected override void OnBind(IBindable instance, BindingContext context)
        {
            CareProvider careProvider = context.Get<CareProvider>();
            if (careProvider != null)
            {
                instance.Apply<string>(GetBindingResult(careProvider));
            }
        }

        /// <summary>
        /// Returns Vorname as it is when it has text; a null or empty Vorname becomes an empty
        /// string, so Apply never receives null from this binding.
        /// </summary>
        private string GetBindingResult(CareProvider careProvider)
        {
            string vorname = careProvider.Vorname;
            if (!string.IsNullOrEmpty(vorname))
            {
                return vorname;
            }
            return string.Empty;
        }
    }
}

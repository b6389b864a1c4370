/*
 * Fills a form field with the care provider's surname from the binding context, and leaves the
 * field untouched when no care provider is present.
 */
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CareProvider
{
    using Dorrezo.Evlerio.Security;

    public class CareProviderSurnameBinding : BindingBase
    {
        public const string BindingKey = "/CareProvider/Surname";

        public CareProviderSurnameBinding()
            : base(CareProviderSurnameBinding.BindingKey)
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
        /// A null or empty Name is turned into an empty string, so the applied value is never null.
        /// </summary>
        private static string GetBindingResult(CareProvider careProvider)
        {
            string nachname = careProvider.Name;
            if (!string.IsNullOrEmpty(nachname))
            {
                return nachname;
            }
            return string.Empty;
        }
    }
}

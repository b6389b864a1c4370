/*
 * Fills a form field with the care provider's title, first name and surname joined by single
 * spaces, and skips the field when the context has no care provider.
 */
using Dorrezo.Fxr.Foundation;
using System.Text;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CareProvider
{
    using Dorrezo.Evlerio.Security;

    public class CareProviderTitleAndNameBinding : BindingBase
    {
        public const string BindingKey = "/CareProvider/TitleAndName";

        public CareProviderTitleAndNameBinding()
            : base(CareProviderTitleAndNameBinding.BindingKey)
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
        /// Title and first name each add a trailing space only when they have text, so empty parts
        /// leave no double spaces. Title T, an empty first name and surname S give "T S". A title T
        /// alone gives "T " with a trailing space, and all three empty give an empty string.
        /// </summary>
        private string GetBindingResult(CareProvider careProvider)
        {
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrEmpty(careProvider.Titel))
            {
                sb.Append(careProvider.Titel);
                sb.Append(" ");
            }
            if (!string.IsNullOrEmpty(careProvider.Vorname))
            {
                sb.Append(careProvider.Vorname);
                sb.Append(" ");
            }
            if (!string.IsNullOrEmpty(careProvider.Name))
            {
                sb.Append(careProvider.Name);
            }

            return sb.ToString();
        }
    }
}

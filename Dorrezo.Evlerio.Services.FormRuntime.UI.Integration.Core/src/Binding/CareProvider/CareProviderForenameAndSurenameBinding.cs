/*
 * Fills a form field with the care provider's first name and surname joined by one space, and
 * skips the field when the context has no care provider.
 */
using Dorrezo.Fxr.Foundation;
using System.Text;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CareProvider
{
    using Dorrezo.Evlerio.Security;

    public class CareProviderForenameAndSurenameBinding : BindingBase
    {
        public const string BindingKey = "/CareProvider/NameSurname";

        public CareProviderForenameAndSurenameBinding()
            : base(CareProviderForenameAndSurenameBinding.BindingKey)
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
        /// Each part is added only when it has text. Vorname "X" with Name "Y" gives "X Y". Vorname
        /// "X" with an empty Name gives "X " with a trailing space. An empty Vorname gives the Name
        /// alone, and two empty parts give an empty string.
        /// </summary>
        private static string GetBindingResult(CareProvider careProvider)
        {
            StringBuilder sb = new StringBuilder();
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

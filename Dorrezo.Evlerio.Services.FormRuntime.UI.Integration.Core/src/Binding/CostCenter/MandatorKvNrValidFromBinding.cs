/*
 * Fills a form field with the date from which the cost center's KVAbrechnungsnummer is valid.
 * Nothing is applied when no cost center is present or the date is null.
 */
using Dorrezo.Evlerio.Security;
using Dorrezo.Fxr.Foundation;
using System.Globalization;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter
{
    public class MandatorKvNrValidFromBinding : BindingBase
    {
        public const string BindingKey = "/Mandator/KvNr/ValidFrom";

        public MandatorKvNrValidFromBinding()
            : base(MandatorKvNrValidFromBinding.BindingKey)
        {
        }

        protected override void OnBind(IBindable instance, BindingContext context)
        {
            CostCenterBase costCenter = context.Get<CostCenterBase>();

            if (costCenter != null)
            {
                if (costCenter.KVAbrechnungsnummerGueltigAb != null)
                {
                    // The fixed pattern with the invariant culture gives a two-digit day and month
                    // and a four-digit year joined by dots, whatever the current culture is.
                    instance.Apply<string>(costCenter.KVAbrechnungsnummerGueltigAb.Value.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture));
                }
            }
        }
    }
}

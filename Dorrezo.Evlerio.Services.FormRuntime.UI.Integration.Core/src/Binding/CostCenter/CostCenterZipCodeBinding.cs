/*
 * Fills a form field with the cost center's post code. It applies only when a cost center is in
 * the context and its PostCode has text; otherwise the field is left as it was.
 */
using Dorrezo.Evlerio.Security;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter
{
    public class CostCenterZipCodeBinding : BindingBase
    {
        public const string BindingKey = "/CostCenter/Zipcode";

        public CostCenterZipCodeBinding()
            : base(CostCenterZipCodeBinding.BindingKey)
        {
        }

        protected override void OnBind(IBindable instance, BindingContext context)
        {
            var _CostCenter = context.Get<CostCenterBase>();
            if (_CostCenter != null && !string.IsNullOrEmpty(_CostCenter.PostCode))
            {
                instance.Apply<string>(_CostCenter.PostCode);
            }
        }
    }
}

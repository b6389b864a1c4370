/*
 * Writes the cost center's Name to "/CostCenter/MedicalPracticeName" when the cost center is
 * non-null and the name is non-empty. Otherwise no Apply happens and the field keeps its content.
 */
using Dorrezo.Evlerio.Security;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Common.Extensions;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter
{
	public class CostCenterMedicalPracticeName : BindingBase
	{
		public const string BindingKey = "/CostCenter/MedicalPracticeName";

		public CostCenterMedicalPracticeName()
			: base("/CostCenter/MedicalPracticeName")
		{
		}

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			CostCenterBase costCenterBase = context.Get<CostCenterBase>();
			if (costCenterBase.IsNotNull() && !string.IsNullOrEmpty(costCenterBase.Name))
			{
				instance.Apply(costCenterBase.Name);
			}
		}
	}
}

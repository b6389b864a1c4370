/*
 * Binds a radio button in group "Free" with value "1". It is checked unless the patient has a
 * free-of-charge exemption at the cost center from the context that is still running today.
 */
using System;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
	public class PatientNotFreeOfChargeBinding : BindingBase
	{
		private const string BindingKey = "/Patient/NichtZuzahlungsbefreiung";
		private const string _Group = "Free";
		private const string _Value = "1";

		public PatientNotFreeOfChargeBinding() : base(BindingKey)
		{	
		}

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			var patient = context.Get<Beo.PatientManagement.Patient>();
			var costCenter = context.Get<CostCenterBase>();
			if (patient != null && costCenter != null)
			{
				instance.Apply<RadioButtonBindingInfo>(GetBindingResult(patient, costCenter));
			}
		}

		private RadioButtonBindingInfo GetBindingResult(Beo.PatientManagement.Patient patient, CostCenterBase costCenter)
		{
			// Starts checked and is cleared only by an exemption date that has not yet passed. No
			// date, or a date before today, keeps it checked: an exemption ending yesterday checks
			// the button.
			var result = true;
			DateTime? freeOfChargeUntil = patient.GetExemptionForCostCenter(costCenter.ID).FreeOfChargeUntil;
			if (freeOfChargeUntil.HasValue)
			{
				// The comparison includes today: an exemption ending today is still valid and the
				// button is not checked.
				if (freeOfChargeUntil.Value >= DateTime.Now.Date)
				{
					result = false;
				}
			}
			return new RadioButtonBindingInfo(result, _Group, _Value);
		}
	}
	
	
}

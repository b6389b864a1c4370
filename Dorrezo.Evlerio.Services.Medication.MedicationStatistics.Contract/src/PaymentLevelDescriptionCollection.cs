/*
 * Holds payment level descriptions in an array that reads as empty instead of null, and hands
 * itself to a matching control through BindTo, throwing on a null control.
 */
using System;

namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
	[Serializable]
	public class PaymentLevelDescriptionCollection
	{
		private PaymentLevelDescription[] _Items;

		public PaymentLevelDescription[] Items
		{
			get
			{
				if (_Items == null)
				{
					_Items = new PaymentLevelDescription[0];
				}
				return _Items;
			}
			set{
				_Items = value;
			}
}

		public PaymentLevelDescriptionCollection()
		{
		}

		public void BindTo(IPaymentLevelDescriptionsControl control)
		{
			if (control == null)
			{
				throw new ArgumentNullException("control");
			}
			control.Load(this);
		}
	}
}

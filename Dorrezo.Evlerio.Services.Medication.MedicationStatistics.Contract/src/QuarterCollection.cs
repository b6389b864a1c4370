/*
 * Holds quarters in an array that reads as empty rather than null, and passes itself to a quarters
 * control's Load; a null control throws.
 */
using System;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
	[Serializable]
	[DebuggerDisplay("{this.Items.Length} items")]
	public class QuarterCollection
	{
		private Quarter[] _Items;

		public Quarter[] Items
		{
			get
			{
				if (_Items == null)
				{
					_Items = new Quarter[0];
				}
				return _Items;
			}
			set
			{
				_Items = value;
			}
		}

		public QuarterCollection()
		{
		}

		public void BintTo(IQuartersControl control)
		{
			if (control == null)
			{
				throw new ArgumentNullException("control");
			}
			control.Load(this);
		}
	}
}

/*
 * Wraps an array of care providers that reads as empty rather than null, and passes itself to a
 * control's Load in BintTo.
 */
using System;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
	[Serializable]
	[DebuggerDisplay("{this.Items.Length} items")]
	public class CareProviderCollection
	{
		private CareProvider[] _Items;

		public CareProvider[] Items
		{
			get
			{
				if (_Items == null)
				{
					_Items = new CareProvider[0];
				}
				return _Items;
			}
			set{
				_Items = value;
			}
}

		public CareProviderCollection()
		{
		}

		/// <summary>
		/// A null control throws ArgumentNullException before anything is loaded.
		/// </summary>
		public void BintTo(ICareProvidersControl control)
		{
			if (control == null)
			{
				throw new ArgumentNullException("control");
			}
			control.Load(this);
		}
	}
}

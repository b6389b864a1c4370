/*
 * Keeps prescription parts in an array. GetByCategory returns the part for a category and appends
 * a new empty one when none exists, so lookups also build up the collection.
 */
using System;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
	[DebuggerDisplay("{this.Items.Length} items")]
	[Serializable]
	public class PrescriptionPartCollection
	{
		private PrescriptionPart[] _Items;

		public PrescriptionPart[] Items
		{
			get
			{
				if (_Items == null)
				{
					_Items = new PrescriptionPart[0];
				}
				return _Items;
			}
			set{
				_Items = value;
			}
}

		public PrescriptionPartCollection()
		{
		}

		public void BindTo(IPrescriptionPartsControl control)
		{
			if (control == null)
			{
				throw new ArgumentNullException("control");
			}
			control.Load(this);
		}

		public PrescriptionPart GetByCategory(string category)
		{
			if (_Items == null)
			{
				_Items = new PrescriptionPart[0];
			}
			for (int i = 0; i < _Items.Length; i++)
			{
				// Null slots are skipped. The test is plain string equality, so a null category
				// finds a part whose category is null.
				if (_Items[i] != null && !(_Items[i].Category != category))
				{
					return _Items[i];
				}
			}
			// When nothing matches, the items are copied into an array one slot longer with the
			// new part last, so later calls for the same category return this instance.
			PrescriptionPart prescriptionPart = new PrescriptionPart();
			prescriptionPart.Category = category;
			PrescriptionPart[] prescriptionPartArray = new PrescriptionPart[_Items.Length + 1];
			Array.Copy(_Items, prescriptionPartArray, _Items.Length);
			prescriptionPartArray[prescriptionPartArray.Length - 1] = prescriptionPart;
			_Items = prescriptionPartArray;
			return prescriptionPart;
		}
}
}

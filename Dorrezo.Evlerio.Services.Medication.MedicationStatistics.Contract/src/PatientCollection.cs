/*
 * Wraps the patient array, which reads as empty when unset, and passes itself to a patients
 * control's Load; a null control throws.
 */
using System;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
	[Serializable]
	[DebuggerDisplay("{this.Items.Length} patients")]
	public class PatientCollection
	{
		private Patient[] _Items;

		public Patient[] Items
		{
			get
			{
				if (_Items == null)
				{
					_Items = new Patient[0];
				}
				return _Items;
			}
			set{
				_Items = value;
			}
}

		public PatientCollection()
		{
		}

		public void BindTo(IPatientsControl control)
		{
			if (control == null)
			{
				throw new ArgumentNullException("control");
			}
			control.Load(this);
		}
	}
}

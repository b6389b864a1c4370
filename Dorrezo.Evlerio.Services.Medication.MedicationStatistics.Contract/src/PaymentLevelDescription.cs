/*
 * Describes one payment level: a level number, the start and end of a double range, and an integer
 * payment per patient. Nothing here checks that RangeStart lies below RangeEnd or that levels are
 * unique.
 */
using System;

namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
	[Serializable]
	public class PaymentLevelDescription
	{
		private int _Level;

		private double _RangeStart;

		private double _RangeEnd;

		private int _PaymentPerPatient;

		public int Level
		{
			get{
				return _Level;
			}
			set{
				_Level = value;
			}
}

		public double RangeStart
		{
			get{
				return _RangeStart;
			}
			set{
				_RangeStart = value;
			}
}

		public double RangeEnd
		{
			get{
				return _RangeEnd;
			}
			set{
				_RangeEnd = value;
			}
}

		public int PaymentPerPatient
		{
			get{
				return _PaymentPerPatient;
			}
			set{
				_PaymentPerPatient = value;
			}
}

		public PaymentLevelDescription()
		{
		}
}
}

/*
 * Records one cost category of prescriptions: an amount, the absolute costs as an integer and
 * their percentage share.
 */
using System;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
	/// <summary>
	/// The debugger view divides AbsoluteCosts by 100 before currency formatting, so it shows the
	/// integer as hundredths of a currency unit.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("[{this.Category}]: {(this.AbsoluteCosts/100d).ToString(\"c\")} == {this.PercentageCosts}%")]
	public class PrescriptionPart
	{
		private string _Category;

		private double _PercentageCosts;

		private int _AbsoluteCosts;

        public int Amount{get; set;}

		public string Category
		{
			get{
				return _Category;
			}
			set{
				_Category = value;
			}
}

		public double PercentageCosts
		{
			get{
				return _PercentageCosts;
			}
			set{
				_PercentageCosts = value;
			}
}

		public int AbsoluteCosts
		{
			get{
				return _AbsoluteCosts;
			}
			set{
				_AbsoluteCosts = value;
			}
}

		public PrescriptionPart()
		{
		}
}
}

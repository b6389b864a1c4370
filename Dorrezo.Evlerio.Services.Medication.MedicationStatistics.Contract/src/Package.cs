/*
 * Holds one package row: identifier and short name, size and amounts, integer costs, price and
 * patient payment, and a rebated flag.
 */
using System;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
	[Serializable]
	[DebuggerDisplay("{this.PCN} {this.ShortName}")]
	public class Package
	{
		public int Amount{get; set;}

		public int Costs{get; set;}

		public string PackageAmount{get; set;}

		public int PatientPayment{get; set;}

		public string PCN{get; set;}

		public int Price{get; set;}

		public bool Rebated{get; set;}

		public string ShortName{get; set;}

		public string Size{get; set;}

		public Package()
		{
		}
}
}

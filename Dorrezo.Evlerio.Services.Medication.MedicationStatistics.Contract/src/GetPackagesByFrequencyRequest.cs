/*
 * Request for the most frequent packages, carrying the query settings, how many top packages to
 * return and the rebate indicators.
 */
using System;
using Dorrezo.Evlerio.Services.Medication.Common;

namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
	[Serializable]
	public class GetPackagesByFrequencyRequest : ServiceRequest
	{
		public Settings Settings{get; set;}
		public int TopFrequentPackagesCount{get; set;}
		public string[] RebatesIndicators{get; set;}

		public GetPackagesByFrequencyRequest()
		{
		}
	}
}

/*
 * Request for the most expensive packages, carrying the query settings, how many top packages to
 * return and the rebate indicators.
 */
using System;
using Dorrezo.Evlerio.Services.Medication.Common;

namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
	[Serializable]
	public class GetPackagesByCostRequest : ServiceRequest
	{
		public Settings Settings{get; set;}
		public int TopExpensivePackagesCount{get; set;}
		public string[] RebatesIndicators{get; set;}

		public GetPackagesByCostRequest()
		{
		}
	}
}

/*
 * Holds statistics options, a count of frequent packages with a default of 100, with value
 * equality on that count; BindTo hands the options to a lookup's Load.
 */
using System;

namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
	[Serializable]
	public sealed class StatisticsOptions
	{
		public int FrequentPackagesCount
		{
			get;set;
        }

		public StatisticsOptions()
		{
		}

		public void BindTo(IStatisticsOptionsLookup lookup)
		{
			if (lookup == null)
			{
				throw new ArgumentNullException("lookup");
			}
			lookup.Load(this);
		}

		public static StatisticsOptions CreateDefault()
		{
			return new StatisticsOptions()
			{
				FrequentPackagesCount = 100
			};
		}

		public override bool Equals(object obj)
		{
			// Null or any other type is unequal; two options with the same count are equal,
			// matching GetHashCode.
			StatisticsOptions statisticsOption = obj as StatisticsOptions;
            if (statisticsOption == null || statisticsOption.FrequentPackagesCount != FrequentPackagesCount)
            {
                return false;
            }
            return true;
		}

		/// <summary>
		/// Hashes FrequentPackagesCount, consistent with Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return FrequentPackagesCount.GetHashCode();
		}
	}
}

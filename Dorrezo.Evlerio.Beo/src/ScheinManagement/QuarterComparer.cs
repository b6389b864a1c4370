using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
	/// <summary>
	/// The quarter comparer to compare the quarters
	/// </summary>
	public class QuarterComparer : IComparer<int>
	{
		/// <summary>
		/// Compares the specified quarter1.
		/// </summary>
		/// <param name="quarter1">The quarter1.</param>
		/// <param name="quarter2">The quarter2.</param>
		/// <returns></returns>
		public int Compare(int quarter1, int quarter2)
		{
			// Quarters are encoded as quarter*10000+year, e.g. 32023. Values below 10000 have no
			// quarter digit and are rejected.
			if (quarter1 / 10000 < 1)
			{
				throw new ArgumentOutOfRangeException("quarter1");
			}
			if (quarter2 / 10000 < 1)
			{
				throw new ArgumentOutOfRangeException("quarter2");
			}
			// Moves the year in front of the quarter so that integers sort in time order. For
			// example, 42023 becomes 20234 and 12024 becomes 20241, so 20234 sorts first.
			int normalizedQ1 = (quarter1 - (quarter1 / 10000 * 10000)) * 10 + quarter1 / 10000;
			int normalizedQ2 = (quarter2 - (quarter2 / 10000 * 10000)) * 10 + quarter2 / 10000;
			return Comparer<int>.Default.Compare(normalizedQ1, normalizedQ2);
		}
	}
}

using System;
namespace Dorrezo.Evlerio.Services.Prg.Common
{
	public static class QuarterUtil
	{

		/// <summary>
		/// Gets the quarter (first moth) of specified date.
		/// </summary>
		/// <param name="date">The date.</param>
		/// <returns></returns>
		public static DateTime GetQuarterDate(DateTime date)
		{
			return new DateTime(date.Year, GetQuarterMonth(date), 1);
		}

		/// <summary>
		/// Gets the quarter of specfied date.
		/// </summary>
		/// <param name="date">The date.</param>
		/// <returns></returns>
		public static int GetQuarter(DateTime date)
		{
			// Maps months 1 to 12 onto quarters 1 to 4, e.g. May gives (5 + 2) / 3 = 2 and
			// December gives 14 / 3 = 4.
			return ((date.Month + 2) / 3);
		}

		/// <summary>
		/// Gets the quarter starting month.
		/// </summary>
		/// <param name="date">The date.</param>
		/// <returns></returns>
		private static Int32 GetQuarterMonth(DateTime date)
		{
			switch (GetQuarter(date))
			{
				case 1: return 1;
				case 2: return 4;
				case 3: return 7;
				case 4: return 10;
				// if something goes wrong
				default: return 0;
			}
		}

		/// <summary>
		/// Gets the quarter as formatted string.
		/// </summary>
		/// <param name="date">The date.</param>
		/// <returns></returns>
		public static string GetQuarterFormattedString(DateTime date)
		{
			// E.g. 15 August 2023 gives "2023-Q3".
			return date.Year + "-Q" + GetQuarter(date);
		}

	}
}

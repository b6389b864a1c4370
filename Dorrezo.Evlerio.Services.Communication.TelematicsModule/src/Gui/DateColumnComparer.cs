using System;
using System.Collections;

using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Gui
{
	/// <summary>
	/// Compares two table rows to check which date is later in time.
	/// </summary>
	public class DateColumnComparer : IComparer
	{
        /// <summary>
        /// Initializes a new instance of <see cref="DateColumnComparer"/>.
        /// </summary>
        public DateColumnComparer()
        {
            
        }

        /// <summary>
		/// Compares two table rows to check which date is later in time.
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public int Compare(object x, object y)
		{
			// The grid passes cells of the sorted column; any other argument type throws
			// InvalidCastException.
			UltraGridCell tx = (UltraGridCell)x;
			UltraGridCell ty = (UltraGridCell)y;

			// A null value compares as equal to anything.
			if (tx.Value == null || ty.Value == null)
			{
				return 0;
			}

			// Convert.ToDateTime parses strings in the current culture, so the "dd.MM.yyyy HH:mm"
			// text must match it; DBNull or an unparsable string throws.
			DateTime dx = Convert.ToDateTime(tx.Value);
			DateTime dy = Convert.ToDateTime(ty.Value);

			return DateTime.Compare(dx, dy);
		}
	}
}

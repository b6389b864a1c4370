/*
 * Represents a calendar quarter as an index from 1 to 4 and a year. Its arithmetic steps across
 * year boundaries, and two methods give the quarter's first and last day.
 */
using System;

namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
	[Serializable]
	public class Quarter
	{
		private int _index;

		private int _year;

		public int Index
		{
			get
			{
				return _index;
			}
			set
			{
				_index = value;
			}
		}

		public int Value
		{
			get
			{
				return Index * 10000 + Year;
			}
		}

		public int Year
		{
			get
			{
				return _year;
			}
			set
			{
				_year = value;
			}
		}

		public string DisplayText
		{
			get
			{
				return ToString();
			}
		}

		public Quarter()
		{
		}

		public Quarter(DateTime date)
		{
			// Months 1 to 3 give (1+2)/3 through (3+2)/3, which all equal 1; month 4 gives 2 and
			// month 12 gives 4.
			_index = (date.Month + 2) / 3;
			_year = date.Year;
		}

		public static Quarter operator -(Quarter q, int quarters)
		{
			if (q == null)
			{
				throw new ArgumentNullException("q");
			}
			return q + quarters * -1;
		}

		public static Quarter operator +(Quarter q, int quarters)
		{
			if (q == null)
			{
				throw new ArgumentNullException("q");
			}
			Quarter quarter = new Quarter();
			// Counts quarters as year*4+index. Example: quarter 3 of year Y plus 1 gives 4Y+4,
			// remainder 0 and year Y+1, which the zero-index step turns into quarter 4 of year Y.
			// Quarter 4 plus 1 gives 4Y+5, remainder 1, so quarter 1 of year Y+1.
			int index = q._year * 4 + q._index + quarters;
			quarter._index = index % 4;
			quarter._year = (index - quarter._index) / 4;
			if (quarter._index == 0)
			{
				quarter._index = 4;
				quarter._year = quarter._year - 1;
			}
			return quarter;
		}

		public override string ToString()
		{
			return string.Format("{0}/{1}", Index, Year);
		}

		public Quarter GetPreviousQuarter()
		{
			return this - 1;
		}

		public DateTime GetStartDate()
		{
			int month = _index * 3 - 2;
			return new DateTime(_year, month, 1);
		}

		public DateTime GetEndDate()
		{
			int month = _index * 3;
			return new DateTime(_year, month, DateTime.DaysInMonth(_year, month));
		}
	}
}

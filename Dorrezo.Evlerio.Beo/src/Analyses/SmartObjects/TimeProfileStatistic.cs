/*
 * Groups time-profile statistics into rows by VergabeDatum, each row holding its patients with
 * their quarter and day profile times. TimeProfileStatistic adds up counts across rows, and each
 * row reports whether any of its patients has a positive day or quarter profile time.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects
{
	public class TimeProfileStatistic
	{
		private List<TimeProfileStatisticRow> _Data;

		public TimeProfileStatistic()
		{
			_Data = new List<TimeProfileStatisticRow>();
		}

		public List<TimeProfileStatisticRow> Data
		{
			get { return _Data; }
			set { _Data = value; }
		}

		public int DayProfileCount
		{
			get
			{
				// Sums Patients.Count over all rows; QuarterProfileCount computes the identical
				// sum, with no filter on profile time.
				int ret = 0;
				foreach (TimeProfileStatisticRow row in _Data)
					ret += row.Patients.Count;

				return ret;
			}
		}

		public int QuarterProfileCount
		{
			get
			{
				int ret = 0;
				foreach (TimeProfileStatisticRow row in _Data)
					ret += row.Patients.Count;

				return ret;
			}
		}
	}

	public class TimeProfileStatisticPatient : Patient
	{
		public DateTime VergabeDatum { get; set; }

		public int ProfileTimeQuarter { get; set; }
		public int ProfileTimeDay { get; set; }

		public TimeProfileStatisticPatient()
		{
		}
	}

	public class TimeProfileStatisticRow
	{
		public DateTime VergabeDatum { get; set; }

		public int ProfileTimeQuarter { get; set; }
		public int ProfileTimeDay { get; set; }

		public List<TimeProfileStatisticPatient> Patients { get; set; }

		public TimeProfileStatisticRow()
		{
			Patients = new List<TimeProfileStatisticPatient>();
		}

		public bool PatientWithTimeProfileDay
		{
			get
			{
				// True when at least one patient has a day profile time above 0; an empty row
				// gives false.
				return Patients.Find(d => d.ProfileTimeDay > 0) != null;
			}
		}

		public bool PatientWithTimeProfileQuarter
		{
			get
			{
				return Patients.Find(d => d.ProfileTimeQuarter > 0) != null;
			}
		}
	}
}

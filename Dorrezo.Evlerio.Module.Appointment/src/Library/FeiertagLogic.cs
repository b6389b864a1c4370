using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator;

namespace Dorrezo.Evlerio.Module.Appointment.Library
{
    /// <summary>A public holiday: its name and date.</summary>
    public class Feiertag
    {
        public Feiertag(string name, DateTime datum) { Name = name; Datum = datum; }
        public string Name { get; private set; }
        public DateTime Datum { get; private set; }
    }

    /// <summary>The public holidays of a year (the list the HausarztPlus holiday check uses).</summary>
    public class FeiertagLogic
    {
        private FeiertagLogic(int year)
        {
            AlleFeiertage = new List<Feiertag>();
            foreach (KeyValuePair<string, DateTime> holiday in HolidayValidator.GetHolidays(year))
                AlleFeiertage.Add(new Feiertag(holiday.Key, holiday.Value));
            AlleFeiertage.Sort((x, y) => x.Datum.CompareTo(y.Datum));
        }

        public static FeiertagLogic GetInstance(int year) { return new FeiertagLogic(year); }

        public List<Feiertag> AlleFeiertage { get; private set; }
    }
}

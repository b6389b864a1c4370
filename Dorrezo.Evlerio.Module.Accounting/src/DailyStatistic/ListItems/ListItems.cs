using System;
using System.Text;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;

namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic.ListItems
{
    /// <summary>Combo box entry for a Schein type; the parameterless form is the "all types" entry.</summary>
    public class ScheinTypeItem
    {
        private readonly string _Text;

        public ScheinTypeItem()
        {
            IsAll = true;
            _Text = SR.AllScheinTypes;
        }

        public ScheinTypeItem(ScheinType type, string text)
        {
            Type = type;
            _Text = text;
        }

        public bool IsAll { get; private set; }

        public ScheinType Type { get; private set; }

        public override string ToString()
        {
            return _Text;
        }
    }

    /// <summary>Combo box entry for a Schein subgroup; the parameterless form is the "all" entry.</summary>
    public class ScheinSubTypeItem
    {
        private readonly string _Text;

        public ScheinSubTypeItem()
        {
            IsAll = true;
            _Text = SR.AllScheinTypes;
        }

        public ScheinSubTypeItem(ScheinUntergruppe subType, string text)
        {
            SubType = subType;
            _Text = text;
        }

        public bool IsAll { get; private set; }

        public ScheinUntergruppe SubType { get; private set; }

        public override string ToString()
        {
            return _Text;
        }
    }

    /// <summary>Combo box entry for a gender; the parameterless form is the "all genders" entry.</summary>
    public class GenderItem
    {
        public GenderItem()
        {
            IsAll = true;
        }

        public GenderItem(GenderDef gender)
        {
            Gender = gender;
        }

        public bool IsAll { get; private set; }

        public GenderDef Gender { get; private set; }

        public override string ToString()
        {
            return IsAll ? SR.AllGender : ContainerTools.GetDisplayText(Gender);
        }
    }

    /// <summary>Combo box entry for a quarter, shown as "quarter/year".</summary>
    public class QuarterItem
    {
        public QuarterItem(DateTime dateInQuarter)
        {
            // the first day of the quarter the date falls in
            StartDate = new DateTime(dateInQuarter.Year, ((dateInQuarter.Month - 1) / 3) * 3 + 1, 1);
        }

        public DateTime StartDate { get; private set; }

        public override string ToString()
        {
            return new StringBuilder().Append(((StartDate.Month - 1) / 3) + 1).Append("/").Append(StartDate.Year).ToString();
        }
    }
}

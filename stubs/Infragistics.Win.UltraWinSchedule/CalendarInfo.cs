// Stand-in for the Infragistics.Win.UltraWinSchedule assembly: written from this project's callers,
// runs on plain Windows Forms under Mono. The calendar's data: appointments, owners, days, weeks,
// months and the selected date ranges, shared by the day and month views.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule.Resources
{
    /// <summary>The texts the calendar controls show in place of their own.</summary>
    public static class Customizer
    {
        private static readonly ResourceCustomizer strings = new ResourceCustomizer();
        public static void SetCustomizedString(string name, string value) { strings.SetCustomizedString(name, value); }
        public static string GetCustomizedString(string name) { return strings.GetCustomizedString(name); }
    }
}

namespace Infragistics.Win.UltraWinSchedule
{
    public enum PropertyIds { SelectedDateRanges, AlternateSelectedDateRanges, ActiveDay, Appointments, SelectedAppointments, Owners }
    public enum TimeSlotInterval { FiveMinutes = 5, SixMinutes = 6, TenMinutes = 10, FifteenMinutes = 15, TwentyMinutes = 20, ThirtyMinutes = 30, SixtyMinutes = 60 }

    /// <summary>A weekday of the calendar.</summary>
    public class DayOfWeek
    {
        internal DayOfWeek(System.DayOfWeek day) { DayOfTheWeek = day; }
        public System.DayOfWeek DayOfTheWeek { get; private set; }
        /// <summary>Whether the weekday is worked, and from when to when.</summary>
        public bool IsWorkDay { get; set; }
        public DateTime WorkDayStartTime { get; set; }
        public DateTime WorkDayEndTime { get; set; }
        public override string ToString() { return DayOfTheWeek.ToString(); }
    }

    /// <summary>One day of the calendar.</summary>
    public class Day : ISelectableItem
    {
        internal Day(UltraCalendarInfo info, DateTime date) { CalendarInfo = info; Date = date.Date; }
        public UltraCalendarInfo CalendarInfo { get; private set; }
        public DateTime Date { get; private set; }
        public DayOfWeek DayOfWeek { get { return CalendarInfo.GetDayOfWeek(Date.DayOfWeek); } }
        public Week Week { get { return CalendarInfo.GetWeek(Date); } }
        public Month Month { get { return CalendarInfo.GetMonth(Date); } }
        public bool Selected
        {
            get { return CalendarInfo.SelectedDateRanges.Contains(Date); }
            set { if (value) CalendarInfo.SelectedDateRanges.Add(Date, Date); else CalendarInfo.SelectedDateRanges.Remove(Date, Date); }
        }
        public bool SelectedInAlternateDateRanges
        {
            get { return CalendarInfo.AlternateSelectedDateRanges.Contains(Date); }
            set { if (value) CalendarInfo.AlternateSelectedDateRanges.Add(Date, Date); else CalendarInfo.AlternateSelectedDateRanges.Remove(Date, Date); }
        }
        /// <summary>The appointments on this day.</summary>
        public List<Appointment> Appointments { get { return CalendarInfo.GetAppointmentsInRange(Date, Date.AddDays(1)); } }
        public bool HasActivity { get { return Appointments.Count > 0; } }
    }

    /// <summary>A week of the calendar (Monday to Sunday).</summary>
    public class Week : ISelectableItem
    {
        internal Week(UltraCalendarInfo info, DateTime first) { CalendarInfo = info; FirstDate = first; }
        public UltraCalendarInfo CalendarInfo { get; private set; }
        public DateTime FirstDate { get; private set; }
        public DateTime LastDate { get { return FirstDate.AddDays(6); } }
        public int WeekNumber { get { return System.Globalization.CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(FirstDate, System.Globalization.CalendarWeekRule.FirstFourDayWeek, System.DayOfWeek.Monday); } }
    }

    /// <summary>A month of the calendar.</summary>
    public class Month
    {
        internal Month(UltraCalendarInfo info, DateTime first) { CalendarInfo = info; FirstDate = first; }
        public UltraCalendarInfo CalendarInfo { get; private set; }
        public DateTime FirstDate { get; private set; }
        public DateTime LastDate { get { return FirstDate.AddMonths(1).AddDays(-1); } }
        public int MonthNumber { get { return FirstDate.Month; } }
        public int Year { get { return FirstDate.Year; } }
    }

    /// <summary>One range of selected days.</summary>
    public class DateRange
    {
        private readonly UltraCalendarInfo info;
        public DateRange(DateTime start, DateTime end) { StartDate = start.Date; EndDate = end.Date; }
        internal DateRange(UltraCalendarInfo info, DateTime start, DateTime end) : this(start, end) { this.info = info; }
        /// <summary>The days of the range.</summary>
        public List<Day> Days
        {
            get
            {
                List<Day> days = new List<Day>();
                for (DateTime d = StartDate; d <= EndDate; d = d.AddDays(1)) days.Add(info.GetDay(d, true));
                return days;
            }
        }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }

    /// <summary>The selected days, as ranges; each change is reported to the calendar.</summary>
    public class SelectedDateRanges : List<DateRange>
    {
        private readonly UltraCalendarInfo info;
        private readonly PropertyIds id;
        internal SelectedDateRanges(UltraCalendarInfo info, PropertyIds id) { this.info = info; this.id = id; }

        /// <summary>The selected days, each once, in order.</summary>
        public List<DateTime> Days
        {
            get
            {
                SortedSet<DateTime> days = new SortedSet<DateTime>();
                foreach (DateRange r in this) for (DateTime d = r.StartDate; d <= r.EndDate; d = d.AddDays(1)) days.Add(d);
                return new List<DateTime>(days);
            }
        }
        public int SelectedDaysCount { get { return Days.Count; } }
        public bool Contains(DateTime date) { return Days.Contains(date.Date); }

        /// <summary>Selects the days from <paramref name="start"/> to <paramref name="end"/>; days next to or
        /// within a selected range join it, so each range stays one contiguous run of selected days.</summary>
        public void Add(DateTime start, DateTime end)
        {
            if (end < start) { DateTime t = start; start = end; end = t; }
            base.Add(new DateRange(info, start, end));
            SetDays(Days);
        }

        public void Add(DateTime date) { Add(date, date); }

        /// <summary>Unselects the days from <paramref name="start"/> to <paramref name="end"/>.</summary>
        public void Remove(DateTime start, DateTime end)
        {
            List<DateTime> keep = Days;
            keep.RemoveAll(d => d >= start.Date && d <= end.Date);
            SetDays(keep);
        }

        /// <summary>Holds <paramref name="days"/> (in order) as runs of consecutive days, one range a run.</summary>
        private void SetDays(List<DateTime> days)
        {
            base.Clear();
            foreach (DateTime d in days)
                if (Count > 0 && this[Count - 1].EndDate.AddDays(1) == d) this[Count - 1].EndDate = d;
                else base.Add(new DateRange(info, d, d));
            info.OnChanged(id);
        }

        public new void Clear() { base.Clear(); info.OnChanged(id); }
    }

    public class CalendarInfoChangedEventArgs : EventArgs
    {
        public CalendarInfoChangedEventArgs(PropChangeInfo info) { PropChangeInfo = info; }
        public PropChangeInfo PropChangeInfo { get; private set; }
    }
    public delegate void CalendarInfoChangedEventHandler(object sender, CalendarInfoChangedEventArgs e);

    /// <summary>The data bindings of a collection (the calendar's own collections are filled by code).</summary>
    public class CalendarDataBindings
    {
        public Control BindingContextControl { get; set; }
        public object DataSource { get; set; }
    }

    /// <summary>
    /// The calendar's data: appointments and their owners, the selected date ranges and the
    /// selected appointments, the active day. Views show what it holds and refresh on its changes.
    /// </summary>
    public class UltraCalendarInfo : Component, ISupportInitialize
    {
        private readonly Dictionary<System.DayOfWeek, DayOfWeek> daysOfWeek = new Dictionary<System.DayOfWeek, DayOfWeek>();
        private Day activeDay;

        public UltraCalendarInfo()
        {
            Appointments = new AppointmentsCollection(this);
            Owners = new OwnersCollection(this);
            SelectedAppointments = new SelectedAppointmentsCollection();
            SelectedDateRanges = new SelectedDateRanges(this, PropertyIds.SelectedDateRanges);
            AlternateSelectedDateRanges = new SelectedDateRanges(this, PropertyIds.AlternateSelectedDateRanges);
            DataBindingsForAppointments = new CalendarDataBindings();
            DataBindingsForOwners = new CalendarDataBindings();
            MaxSelectedDays = 366;
            MaxAlternateSelectedDays = 366;
        }
        public UltraCalendarInfo(IContainer container) : this() { container.Add(this); }

        public AppointmentsCollection Appointments { get; private set; }
        public OwnersCollection Owners { get; private set; }
        public SelectedAppointmentsCollection SelectedAppointments { get; private set; }
        public SelectedDateRanges SelectedDateRanges { get; private set; }
        public SelectedDateRanges AlternateSelectedDateRanges { get; private set; }
        public CalendarDataBindings DataBindingsForAppointments { get; private set; }
        public CalendarDataBindings DataBindingsForOwners { get; private set; }
        public bool AllowRecurringAppointments { get; set; }
        public int MaxSelectedDays { get; set; }
        public int MaxAlternateSelectedDays { get; set; }
        public SelectType AlternateSelectTypeDay { get; set; }

        /// <summary>The day that has the focus; today until another is set.</summary>
        public Day ActiveDay
        {
            get { return activeDay ?? (activeDay = GetDay(DateTime.Today, true)); }
            set { activeDay = value; OnChanged(PropertyIds.ActiveDay); }
        }

        public Day GetDay(DateTime date, bool create) { return new Day(this, date); }
        public DayOfWeek GetDayOfWeek(System.DayOfWeek day)
        {
            DayOfWeek d;
            if (!daysOfWeek.TryGetValue(day, out d)) daysOfWeek[day] = d = new DayOfWeek(day);
            return d;
        }
        public Week GetWeek(DateTime date)
        {
            int back = ((int)date.DayOfWeek + 6) % 7;
            return new Week(this, date.Date.AddDays(-back));
        }
        public Month GetMonth(DateTime date) { return new Month(this, new DateTime(date.Year, date.Month, 1)); }

        /// <summary>The appointments that touch [start, end), by start.</summary>
        public List<Appointment> GetAppointmentsInRange(DateTime start, DateTime end)
        {
            List<Appointment> list = Appointments.FindAll(a => a.Recurrence == null && a.StartDateTime < end && (a.EndDateTime > start || a.StartDateTime >= start));
            foreach (Appointment root in Appointments.FindAll(a => a.Recurrence != null))
                foreach (DateTime s in root.Recurrence.OccurrenceStarts(start, end))
                    list.Add(new Appointment(s, s.Add(root.Recurrence.OccurrenceDuration)) { CalendarInfo = this, RecurringAppointmentRoot = root, Subject = root.Subject, Description = root.Description, Tag = root.Tag, Appearance = root.Appearance, BarColor = root.BarColor, OwnerKey = root.OwnerKey });
            list.Sort((x, y) => x.StartDateTime.CompareTo(y.StartDateTime));
            return list;
        }

        public event CalendarInfoChangedEventHandler CalendarInfoChanged;
        public event DisplayAppointmentDialogEventHandler BeforeDisplayAppointmentDialog;

        internal void OnChanged(PropertyIds id)
        {
            CalendarInfoChanged?.Invoke(this, new CalendarInfoChangedEventArgs(new PropChangeInfo(this, id, null)));
        }

        /// <summary>Asks the handlers to show the dialog of <paramref name="appointment"/>; true when one took it.</summary>
        internal bool DisplayAppointmentDialog(Appointment appointment, bool isExisting)
        {
            DisplayAppointmentDialogEventArgs e = new DisplayAppointmentDialogEventArgs(appointment, isExisting);
            BeforeDisplayAppointmentDialog?.Invoke(this, e);
            return e.Cancel;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

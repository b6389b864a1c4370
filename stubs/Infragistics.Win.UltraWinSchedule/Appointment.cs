// Stand-in for the Infragistics.Win.UltraWinSchedule assembly: written from this project's callers,
// runs on plain Windows Forms under Mono. Appointments, their owners, and the events the views raise
// about them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
    public enum ViewStyle { Default, Standard, Office2003, Office2007, Office2010 }
    public enum SelectType { Default, None, Single, Extended }
    public enum AppointmentResizePhase { Beginning, InProgress, Ending, End = Ending }
    public enum RecurrencePatternFrequency { Daily, Weekly, Monthly, Yearly }
    public enum RecurrencePatternType { Specific, Calculated }
    public enum RecurrenceRangeLimit { NoLimit, EndAfterOccurrences, EndByDate }

    /// <summary>
    /// How an appointment repeats: daily, from RangeStartDate to RangeEndDate (when limited by
    /// date), at the time of day of OccurrenceStartTime for OccurrenceDuration.
    /// </summary>
    public class AppointmentRecurrence
    {
        public DateTime OccurrenceStartTime { get; set; }
        public TimeSpan OccurrenceDuration { get; set; }
        public RecurrencePatternFrequency PatternFrequency { get; set; }
        public RecurrencePatternType PatternType { get; set; }
        public DateTime RangeStartDate { get; set; }
        public DateTime RangeEndDate { get; set; }
        public RecurrenceRangeLimit RangeLimit { get; set; }

        /// <summary>The start of each occurrence in [start, end) (daily patterns).</summary>
        public IEnumerable<DateTime> OccurrenceStarts(DateTime start, DateTime end)
        {
            DateTime last = RangeLimit == RecurrenceRangeLimit.EndByDate ? RangeEndDate.Date : end.Date;
            for (DateTime day = (RangeStartDate.Date > start.Date ? RangeStartDate.Date : start.Date); day <= last && day < end; day = day.AddDays(1))
                yield return day.Add(OccurrenceStartTime.TimeOfDay);
        }
    }

    /// <summary>A day or week handed to a selection manager in place of the day or week itself.</summary>
    public class DaySelectableItemProxy : ISelectableItem
    {
        public DaySelectableItemProxy(Day day) { Day = day; }
        public Day Day { get; private set; }
    }

    public class WeekSelectableItemProxy : ISelectableItem
    {
        public WeekSelectableItemProxy(Week week) { Week = week; }
        public Week Week { get; private set; }
    }

    /// <summary>A column of the day view the appointments are grouped under (a waiting room).</summary>
    public class Owner
    {
        internal Owner(UltraCalendarInfo info, string key, string name) { CalendarInfo = info; Key = key; Name = name; Visible = true; }
        public UltraCalendarInfo CalendarInfo { get; private set; }
        public string Key { get; private set; }
        public string Name { get; set; }
        public bool Locked { get; set; }
        public bool Visible { get; set; }
        public object Tag { get; set; }
        public bool IsUnassigned { get { return string.IsNullOrEmpty(Key); } }
        public override string ToString() { return Name; }
    }

    /// <summary>The owners: the unassigned owner (key "") first, at index 0, and kept there by Clear.</summary>
    public class OwnersCollection : List<Owner>
    {
        private readonly UltraCalendarInfo info;
        internal OwnersCollection(UltraCalendarInfo info) { this.info = info; UnassignedOwner = new Owner(info, string.Empty, string.Empty); base.Add(UnassignedOwner); }
        /// <summary>The owner of appointments that have none.</summary>
        public Owner UnassignedOwner { get; private set; }
        public new void Clear() { RemoveRange(1, Count - 1); }
        public Owner Add(string key, string name) { Owner o = new Owner(info, key, name); Add(o); return o; }
        public Owner this[string key] { get { return Find(o => o.Key == key); } }
        public bool Exists(string key) { return this[key] != null; }
    }

    /// <summary>One appointment: its time, texts, owner and the object it stands for (Tag).</summary>
    public class Appointment : ISelectableItem
    {
        private Owner owner;

        public Appointment(DateTime startDateTime, DateTime endDateTime)
        {
            StartDateTime = startDateTime;
            EndDateTime = endDateTime;
            Appearance = new Infragistics.Win.Appearance();
            Subject = string.Empty;
            Description = string.Empty;
        }

        public UltraCalendarInfo CalendarInfo { get; internal set; }
        /// <summary>The day the appointment starts on.</summary>
        public Day Day { get { return (CalendarInfo ?? new UltraCalendarInfo()).GetDay(StartDateTime, true); } }
        public DateTime StartDateTime { get; set; }
        public DateTime EndDateTime { get; set; }
        public TimeSpan Duration { get { return EndDateTime - StartDateTime; } }
        public string Subject { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        public bool AllDayEvent { get; set; }
        public bool Locked { get; set; }
        public object Tag { get; set; }
        public Infragistics.Win.Appearance Appearance { get; set; }
        /// <summary>The colour of the bar at the appointment's side.</summary>
        public Color BarColor { get; set; }
        public AppointmentRecurrence Recurrence { get; set; }
        /// <summary>The recurring appointment this is an occurrence of, or null.</summary>
        public Appointment RecurringAppointmentRoot { get; internal set; }
        public bool Selected { get { return CalendarInfo != null && CalendarInfo.SelectedAppointments.Contains(this); } }

        /// <summary>The owner's key; empty for the unassigned owner.</summary>
        public string OwnerKey { get { return ownerKey ?? string.Empty; } set { ownerKey = value; } }
        private string ownerKey;
        public Owner Owner
        {
            get { return owner ?? (CalendarInfo != null ? (CalendarInfo.Owners[OwnerKey] ?? CalendarInfo.Owners.UnassignedOwner) : null); }
            set { owner = value; OwnerKey = value != null ? value.Key : null; }
        }

        public override string ToString() { return StartDateTime.ToString("t") + "-" + EndDateTime.ToString("t") + " " + Subject; }
    }

    public class AppointmentsCollection : List<Appointment>
    {
        private readonly UltraCalendarInfo info;
        internal AppointmentsCollection(UltraCalendarInfo info) { this.info = info; }
        public new void Add(Appointment appointment) { appointment.CalendarInfo = info; base.Add(appointment); info.OnChanged(PropertyIds.Appointments); }
        public Appointment Add(DateTime start, DateTime end, string subject) { Appointment a = new Appointment(start, end) { Subject = subject }; Add(a); return a; }
        public new void AddRange(IEnumerable<Appointment> appointments) { foreach (Appointment a in appointments) a.CalendarInfo = info; base.AddRange(appointments); info.OnChanged(PropertyIds.Appointments); }
        public new bool Remove(Appointment appointment) { info.SelectedAppointments.Remove(appointment); bool done = base.Remove(appointment); info.OnChanged(PropertyIds.Appointments); return done; }
        public new void Clear() { info.SelectedAppointments.Clear(); base.Clear(); info.OnChanged(PropertyIds.Appointments); }
    }

    public class SelectedAppointmentsCollection : List<Appointment> { }

    /// <summary>The look shared by the calendar views.</summary>
    public class UltraCalendarLook : Component, ISupportInitialize
    {
        public UltraCalendarLook() { DayWithActivityAppearance = new Infragistics.Win.Appearance(); AppointmentAppearance = new Infragistics.Win.Appearance(); }
        public UltraCalendarLook(IContainer container) : this() { container.Add(this); }
        public ViewStyle ViewStyle { get; set; }
        public Infragistics.Win.Appearance DayWithActivityAppearance { get; set; }
        public Infragistics.Win.Appearance AppointmentAppearance { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class AppointmentEventArgs : EventArgs
    {
        public AppointmentEventArgs(Appointment appointment) { Appointment = appointment; }
        public Appointment Appointment { get; private set; }
    }
    public class CancelableAppointmentEventArgs : CancelEventArgs
    {
        public CancelableAppointmentEventArgs(Appointment appointment) { Appointment = appointment; }
        public Appointment Appointment { get; private set; }
    }
    public class CancelableAppointmentsEventArgs : CancelEventArgs
    {
        public CancelableAppointmentsEventArgs(IList<Appointment> appointments) { Appointments = new List<Appointment>(appointments).ToArray(); }
        public Appointment[] Appointments { get; private set; }
        public Owner NewOwner { get; set; }
    }
    public class DisplayAppointmentDialogEventArgs : CancelableAppointmentEventArgs
    {
        public DisplayAppointmentDialogEventArgs(Appointment appointment, bool isExisting) : base(appointment) { IsExistingAppointment = isExisting; }
        public bool IsExistingAppointment { get; private set; }
    }
    public class BeforeAppointmentEditEventArgs : CancelableAppointmentEventArgs
    {
        public BeforeAppointmentEditEventArgs(Appointment appointment) : base(appointment) { }
    }
    public class BeforeAppointmentToolTipDisplayedEventArgs : CancelableAppointmentEventArgs
    {
        public BeforeAppointmentToolTipDisplayedEventArgs(Appointment appointment, string text) : base(appointment) { ToolTipText = text; }
        public string ToolTipText { get; set; }
    }
    public class BeforeAppointmentResizedEventArgs : CancelableAppointmentEventArgs
    {
        public BeforeAppointmentResizedEventArgs(Appointment appointment, DateTime newStart, DateTime newEnd) : base(appointment) { NewStartDateTime = newStart; NewEndDateTime = newEnd; }
        public DateTime NewStartDateTime { get; private set; }
        public DateTime NewEndDateTime { get; private set; }
    }
    public class AppointmentResizingEventArgs : BeforeAppointmentResizedEventArgs
    {
        public AppointmentResizingEventArgs(Appointment appointment, DateTime newStart, DateTime newEnd, AppointmentResizePhase phase) : base(appointment, newStart, newEnd) { Phase = phase; }
        public AppointmentResizePhase Phase { get; private set; }
    }
    public class AppointmentsDragDropEventArgs : EventArgs
    {
        public AppointmentsDragDropEventArgs(IList<Appointment> appointments, Owner newOwner) { Appointments = new List<Appointment>(appointments); NewOwner = newOwner; }
        public List<Appointment> Appointments { get; private set; }
        public Owner NewOwner { get; private set; }
    }
    public class AppointmentsDragCompleteEventArgs : CancelableAppointmentsEventArgs
    {
        public AppointmentsDragCompleteEventArgs(IList<Appointment> appointments) : base(appointments) { }
    }
    public class ActivitiesDragCompleteEventArgs : EventArgs
    {
        public ActivitiesDragCompleteEventArgs(IList<Appointment> appointments) { Activities = new List<Appointment>(appointments); }
        public List<Appointment> Activities { get; private set; }
    }
    public class AfterScrollEventArgs : EventArgs { }

    public delegate void DisplayAppointmentDialogEventHandler(object sender, DisplayAppointmentDialogEventArgs e);
    public delegate void BeforeAppointmentEditEventHandler(object sender, BeforeAppointmentEditEventArgs e);
    public delegate void BeforeAppointmentEditedEventHandler(object sender, CancelableAppointmentEventArgs e);
    public delegate void BeforeAppointmentToolTipDisplayedEventHandler(object sender, BeforeAppointmentToolTipDisplayedEventArgs e);
    public delegate void BeforeAppointmentResizedEventHandler(object sender, BeforeAppointmentResizedEventArgs e);
    public delegate void AppointmentResizingHandler(object sender, AppointmentResizingEventArgs e);
    public delegate void AfterAppointmentResizedEventHandler(object sender, AppointmentEventArgs e);
    public delegate void BeforeAppointmentsMovedEventHandler(object sender, CancelableAppointmentsEventArgs e);
    public delegate void AppointmentsDragDropHandler(object sender, AppointmentsDragDropEventArgs e);
    public delegate void AppointmentsDragCompleteEventHandler(object sender, AppointmentsDragCompleteEventArgs e);
    public delegate void ActivitiesDragCompleteEventHandler(object sender, ActivitiesDragCompleteEventArgs e);
    public delegate void AfterScrollEventHandler(object sender, AfterScrollEventArgs e);
}

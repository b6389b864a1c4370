// Stand-in for the Infragistics.Win.UltraWinSchedule assembly: written from this project's callers,
// runs on plain Windows Forms under Mono. The day view and the month views: plain controls that lay
// out their days, time slots and appointments as UIElements, paint them (through the draw filter
// where one is set), and raise the calendar's events on clicks.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
    public enum DayViewGroupingStyle { NoGrouping, DateWithinOwner, OwnerWithinDate }
    public enum TimeSlotDescriptorLabelStyle { Default, OnEveryTimeSlot, OnFirstTimeSlotOfHour }
    public enum TimeDisplayStyleEnum { None, StartTime, StartAndEndTime }
    public enum TipStyleActivity { Default, None, Standard }

    /// <summary>A time slot of the day view (the time of day only; the day comes from the column).</summary>
    public class TimeSlot : ISelectableItem
    {
        internal TimeSlot(DateTime start, DateTime end) { StartTime = start; EndTime = end; }
        public DateTime StartTime { get; private set; }
        public DateTime EndTime { get; private set; }
        public bool IsSelected { get; internal set; }
        /// <summary>The looks of the slot inside and outside the working hours.</summary>
        public Infragistics.Win.Appearance WorkingHourAppearance { get { return working ?? (working = new Infragistics.Win.Appearance()); } }
        public Infragistics.Win.Appearance NonWorkingHourAppearance { get { return nonWorking ?? (nonWorking = new Infragistics.Win.Appearance()); } }
        public void ResetWorkingHourAppearance() { working = null; }
        public void ResetNonWorkingHourAppearance() { nonWorking = null; }
        private Infragistics.Win.Appearance working, nonWorking;
    }

    /// <summary>A day the day view shows as a column.</summary>
    public class VisibleDay
    {
        internal VisibleDay(DateTime date) { Date = date.Date; }
        public DateTime Date { get; private set; }
    }

    /// <summary>The time range selected in the day view.</summary>
    public class SelectedTimeSlotRange
    {
        private readonly UltraDayView view;
        internal SelectedTimeSlotRange(UltraDayView view) { this.view = view; }
        public DateTime StartDateTime { get; private set; }
        public DateTime EndDateTime { get; private set; }
        public void SetRange(DateTime start, DateTime end) { StartDateTime = start; EndDateTime = end; view.Invalidate(); }
    }

    /// <summary>Base of the calendar views: the calendar and look they show, painting and hit-testing.</summary>
    public abstract class UltraScheduleControlBase : UltraControlBase
    {
        private UltraCalendarInfo calendarInfo;
        private int updating;
        protected UIElement root;

        protected UltraScheduleControlBase()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.Window;
            CalendarLook = new UltraCalendarLook();
        }

        public UltraCalendarInfo CalendarInfo
        {
            get { return calendarInfo ?? (CalendarInfo = new UltraCalendarInfo()); }
            set
            {
                if (calendarInfo != null) calendarInfo.CalendarInfoChanged -= OnCalendarInfoChanged;
                calendarInfo = value;
                if (calendarInfo != null) calendarInfo.CalendarInfoChanged += OnCalendarInfoChanged;
                Invalidate();
            }
        }
        public UltraCalendarLook CalendarLook { get; set; }
        public IUIElementDrawFilter DrawFilter { get; set; }
        public DefaultableBoolean ShowClickToAddIndicator { get; set; }
        public bool UseAlternateSelectedDateRanges { get; set; }
        public UIElement UIElement { get { return root; } }

        public void BeginUpdate() { updating++; }
        public void EndUpdate() { if (updating > 0) updating--; if (updating == 0) Invalidate(); }

        /// <summary>The date ranges this view follows.</summary>
        protected SelectedDateRanges DateRanges { get { return UseAlternateSelectedDateRanges ? CalendarInfo.AlternateSelectedDateRanges : CalendarInfo.SelectedDateRanges; } }

        private void OnCalendarInfoChanged(object sender, CalendarInfoChangedEventArgs e) { if (updating == 0) Invalidate(); OnCalendarChanged((PropertyIds)e.PropChangeInfo.PropId); }

        /// <summary>After the calendar changed the property <paramref name="id"/>.</summary>
        protected virtual void OnCalendarChanged(PropertyIds id) { }

        /// <summary>Lays out the element tree for the current size and data.</summary>
        protected abstract void BuildElements(UIElement root);

        protected UIElement Layout()
        {
            if (root != null) root.Dispose();
            root = new ControlElement(this) { Rect = ClientRectangle };
            BuildElements(root);
            return root;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (updating > 0) return;
            Paint(Layout(), e.Graphics);
        }

        private void Paint(UIElement element, Graphics g)
        {
            UIElementDrawParams p = new UIElementDrawParams { Element = element, Graphics = g };
            DrawPhase phases = DrawFilter != null ? DrawFilter.GetPhasesToFilter(ref p) : DrawPhase.None;
            bool skip = (phases & DrawPhase.BeforeDrawElement) != 0 && DrawFilter.DrawElement(DrawPhase.BeforeDrawElement, ref p);
            if (!skip)
            {
                if ((phases & DrawPhase.BeforeDrawBackColor) == 0 || !DrawFilter.DrawElement(DrawPhase.BeforeDrawBackColor, ref p))
                    DrawBack(element, g);
                if ((phases & DrawPhase.BeforeDrawImageBackground) != 0) DrawFilter.DrawElement(DrawPhase.BeforeDrawImageBackground, ref p);
                if ((phases & DrawPhase.BeforeDrawForeground) == 0 || !DrawFilter.DrawElement(DrawPhase.BeforeDrawForeground, ref p))
                    DrawFore(element, g);
                foreach (UIElement child in element.ChildElements) Paint(child, g);
            }
        }

        protected virtual void DrawBack(UIElement element, Graphics g)
        {
            Appointment a = element.GetContext(typeof(Appointment)) as Appointment;
            if (a != null && element is AppointmentElementBase)
            {
                Color back = a.Appearance != null && !a.Appearance.BackColor.IsEmpty ? a.Appearance.BackColor : Color.LightSteelBlue;
                using (Brush b = new SolidBrush(back)) g.FillRectangle(b, element.Rect);
                g.DrawRectangle(a.Selected ? Pens.Black : Pens.SteelBlue, element.Rect);
            }
        }

        protected virtual void DrawFore(UIElement element, Graphics g)
        {
            TextUIElement text = element as TextUIElement;
            if (text != null && !string.IsNullOrEmpty(text.Text))
                TextRenderer.DrawText(g, text.Text, Font, element.Rect, ForeColor, TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.WordBreak);
        }

        protected UIElement ElementAt(Point point) { return (root ?? Layout()).ElementFromPoint(point); }
        protected object ContextAt(Point point, Type type) { UIElement e = ElementAt(point); return e != null ? e.GetContext(type) : null; }

        public Appointment GetAppointmentFromPoint(Point point) { return ContextAt(point, typeof(Appointment)) as Appointment; }
        public Appointment GetAppointmentFromPoint(int x, int y) { return GetAppointmentFromPoint(new Point(x, y)); }
        public Day GetDayFromPoint(Point point) { return ContextAt(point, typeof(Day)) as Day; }
        public Day GetDayFromPoint(int x, int y) { return GetDayFromPoint(new Point(x, y)); }

        private UIElement hovered;
        public event UIElementEventHandler MouseEnterElement;
        public event UIElementEventHandler MouseLeaveElement;

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            UIElement now = ElementAt(e.Location);
            if (now == hovered) return;
            if (hovered != null) MouseLeaveElement?.Invoke(this, new UIElementEventArgs(hovered));
            hovered = now;
            if (now != null) MouseEnterElement?.Invoke(this, new UIElementEventArgs(now));
        }

        /// <summary>Selects the appointment under the mouse, or none.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Appointment a = GetAppointmentFromPoint(e.Location);
            CalendarInfo.SelectedAppointments.Clear();
            if (a != null) CalendarInfo.SelectedAppointments.Add(a);
            Invalidate();
            base.OnMouseDown(e);
        }

        /// <summary>A double click opens the appointment's dialog (the handlers show it).</summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            Appointment a = GetAppointmentFromPoint(e.Location);
            if (a != null) CalendarInfo.DisplayAppointmentDialog(a, true);
        }

        private sealed class ControlElement : UIElement
        {
            public ControlElement(Control control) : base(null, control) { }
        }
    }

    /// <summary>An appointment's box in a view.</summary>
    public abstract class AppointmentElementBase : TextUIElement
    {
        protected AppointmentElementBase(UIElement parent, Appointment appointment, string text) : base(parent, text) { AddContext(appointment); Appointment = appointment; }
        public Appointment Appointment { get; private set; }
    }
}

namespace Infragistics.Win.UltraWinSchedule.DayView
{
    /// <summary>A day column of the day view.</summary>
    public class DayUIElement : UIElement
    {
        public DayUIElement(UIElement parent, Day day) : base(parent) { AddContext(day); Date = day.Date; }
        public DateTime Date { get; private set; }
    }

    /// <summary>A time slot cell of a day column.</summary>
    public class TimeSlotUIElement : UIElement
    {
        public TimeSlotUIElement(UIElement parent, TimeSlot slot) : base(parent) { AddContext(slot); SelectableItem = slot; }
        public TimeSlot SelectableItem { get; private set; }
    }

    public class AppointmentUIElement : AppointmentElementBase
    {
        public AppointmentUIElement(UIElement parent, Appointment appointment) : base(parent, appointment, appointment.StartDateTime.ToString("t") + " " + appointment.Subject) { }
    }
}

namespace Infragistics.Win.UltraWinSchedule.MonthViewMulti
{
    /// <summary>A day cell of the small month calendars.</summary>
    public class DayUIElement : TextUIElement
    {
        public DayUIElement(UIElement parent, Day day) : base(parent, day.Date.Day.ToString()) { AddContext(day); Date = day.Date; }
        public DateTime Date { get; private set; }
    }
}

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
    public class DayUIElement : TextUIElement
    {
        public DayUIElement(UIElement parent, Day day) : base(parent, day.Date.Day.ToString()) { AddContext(day); Date = day.Date; }
        public DateTime Date { get; private set; }
    }

    public class AppointmentUIElement : AppointmentElementBase
    {
        public AppointmentUIElement(UIElement parent, Appointment appointment, string text) : base(parent, appointment, text) { }
    }

    public class SingleDayAppointmentUIElement : AppointmentUIElement
    {
        public SingleDayAppointmentUIElement(UIElement parent, Appointment appointment, string text) : base(parent, appointment, text) { }
    }

    /// <summary>The "more" mark of a day cell too small for all its appointments.</summary>
    public class MoreActivityIndicatorUIElement : UIElement
    {
        public MoreActivityIndicatorUIElement(UIElement parent, Day day) : base(parent) { AddContext(day); }
    }
}

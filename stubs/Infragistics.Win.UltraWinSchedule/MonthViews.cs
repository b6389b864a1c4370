// Stand-in for the Infragistics.Win.UltraWinSchedule assembly: written from this project's callers,
// runs on plain Windows Forms under Mono. The small month calendars (UltraMonthViewMulti), whose
// clicks select days or weeks (the arrows in the first month's title scroll the months), and the
// month view (UltraMonthViewSingle), a week row per line with each day's appointments, scrolled to
// a day selected elsewhere; an appointment dragged to another day moves there.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
    public class UltraMonthViewMulti : UltraScheduleControlBase
    {
        private const int TitleHeight = 18, CellHeight = 16, WeekNumberWidth = 22;
        private Month firstMonth;
        private Size dimensions = new Size(1, 1);

        public Month FirstMonth
        {
            get { return firstMonth ?? (firstMonth = CalendarInfo.GetMonth(DateTime.Today)); }
            set { firstMonth = value; Invalidate(); }
        }
        public Size MonthDimensions { get { return dimensions; } set { dimensions = new Size(Math.Max(1, value.Width), Math.Max(1, value.Height)); Invalidate(); } }
        public bool WeekNumbersVisible { get; set; }

        /// <summary>Scrolls so that <paramref name="month"/> is among the shown months.</summary>
        public void EnsureVisible(Month month)
        {
            int count = dimensions.Width * dimensions.Height;
            DateTime first = FirstMonth.FirstDate;
            if (month.FirstDate < first || month.FirstDate >= first.AddMonths(count)) FirstMonth = month;
        }

        public Month GetMonthFromPoint(int x, int y) { return ContextAt(new Point(x, y), typeof(Month)) as Month; }

        /// <summary>The months shown.</summary>
        public List<Month> VisibleMonths
        {
            get
            {
                List<Month> months = new List<Month>();
                for (int i = 0; i < dimensions.Width * dimensions.Height; i++) months.Add(CalendarInfo.GetMonth(FirstMonth.FirstDate.AddMonths(i)));
                return months;
            }
        }

        protected ISelectionStrategy SelectionStrategy { get { return null; } }
        protected Control MonthCalendarControl { get { return this; } }
        protected UIElement CalendarControlUIElement() { return root ?? Layout(); }

        /// <summary>The shown day nearest to <paramref name="point"/> (the pivot's day when none is near).</summary>
        protected ISelectableItem DayNearestPoint(Point point, UIElement element, ISelectableItem pivot)
        {
            Day best = null;
            double distance = double.MaxValue;
            Nearest<MonthViewMulti.DayUIElement>(element, point, (e, d) => { if (d < distance) { distance = d; best = (Day)e.GetContext(typeof(Day)); } });
            return (ISelectableItem)best ?? pivot;
        }

        /// <summary>The week of the shown day nearest to <paramref name="point"/>.</summary>
        protected ISelectableItem WeekNearestPoint(Point point, UIElement element)
        {
            Day day = DayNearestPoint(point, element, null) as Day;
            return day != null ? day.Week : null;
        }

        private static void Nearest<T>(UIElement element, Point point, Action<UIElement, double> visit) where T : UIElement
        {
            foreach (UIElement child in element.ChildElements)
            {
                if (child is T)
                {
                    Rectangle r = child.Rect;
                    double dx = point.X - (r.X + r.Width / 2.0), dy = point.Y - (r.Y + r.Height / 2.0);
                    visit(child, Math.Sqrt(dx * dx + dy * dy));
                }
                Nearest<T>(child, point, visit);
            }
        }
        public Week GetWeekFromPoint(int x, int y) { return ContextAt(new Point(x, y), typeof(Week)) as Week; }

        protected override void BuildElements(UIElement root)
        {
            int blockWidth = Math.Max(1, ClientSize.Width / dimensions.Width);
            int blockHeight = Math.Max(1, ClientSize.Height / dimensions.Height);
            int index = 0;
            for (int r = 0; r < dimensions.Height; r++)
                for (int c = 0; c < dimensions.Width; c++)
                    AddMonth(root, CalendarInfo.GetMonth(FirstMonth.FirstDate.AddMonths(index++)), new Rectangle(c * blockWidth, r * blockHeight, blockWidth, blockHeight));
        }

        private void AddMonth(UIElement root, Month month, Rectangle rect)
        {
            UIElement monthElement = new UIElement(root) { Rect = rect };
            monthElement.AddContext(month);
            root.ChildElements.Add(monthElement);
            monthElement.ChildElements.Add(new TextUIElement(monthElement, month.FirstDate.ToString("MMMM yyyy")) { Rect = new Rectangle(rect.X, rect.Y, rect.Width, TitleHeight) });
            if (rect.Location == Point.Empty)
                for (int step = -1; step <= 1; step += 2)
                    monthElement.ChildElements.Add(new ScrollButton(monthElement, step) { Rect = new Rectangle(rect.Right - (step < 0 ? 2 : 1) * TitleHeight, rect.Y, TitleHeight, TitleHeight) });
            int left = rect.X + (WeekNumbersVisible ? WeekNumberWidth : 0);
            int cell = Math.Max(1, (rect.Right - left) / 7);
            DateTime start = CalendarInfo.GetWeek(month.FirstDate).FirstDate;
            for (int w = 0; w < 6; w++)
            {
                Week week = CalendarInfo.GetWeek(start.AddDays(w * 7));
                int y = rect.Y + TitleHeight + w * CellHeight;
                if (week.FirstDate > month.LastDate) break;
                if (WeekNumbersVisible)
                {
                    TextUIElement number = new TextUIElement(monthElement, week.WeekNumber.ToString()) { Rect = new Rectangle(rect.X, y, WeekNumberWidth, CellHeight) };
                    number.AddContext(week);
                    monthElement.ChildElements.Add(number);
                }
                for (int d = 0; d < 7; d++)
                {
                    Day day = CalendarInfo.GetDay(week.FirstDate.AddDays(d), true);
                    if (day.Date.Month != month.MonthNumber) continue;
                    MonthViewMulti.DayUIElement element = new MonthViewMulti.DayUIElement(monthElement, day) { Rect = new Rectangle(left + d * cell, y, cell, CellHeight) };
                    element.AddContext(week);
                    monthElement.ChildElements.Add(element);
                }
            }
        }

        protected override void DrawBack(UIElement element, Graphics g)
        {
            MonthViewMulti.DayUIElement day = element as MonthViewMulti.DayUIElement;
            if (day != null && DateRanges.Contains(day.Date)) g.FillRectangle(SystemBrushes.Highlight, element.Rect);
            else if (day != null && day.Date == DateTime.Today) g.DrawRectangle(Pens.Red, element.Rect);
        }

        protected override void DrawFore(UIElement element, Graphics g)
        {
            MonthViewMulti.DayUIElement day = element as MonthViewMulti.DayUIElement;
            if (day != null && CalendarInfo.GetDay(day.Date, true).HasActivity)
            {
                using (Font bold = new Font(Font, FontStyle.Bold))
                    TextRenderer.DrawText(g, day.Text, bold, element.Rect, ForeColor);
                return;
            }
            base.DrawFore(element, g);
        }

        /// <summary>
        /// A click on a day (or a week number) selects it: through the control's own selection
        /// manager where it is one, else in the date ranges it follows (ctrl adds, shift extends).
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            UIElement element = ElementAt(e.Location);
            if (element == null) return;
            if (element is ScrollButton) { FirstMonth = CalendarInfo.GetMonth(FirstMonth.FirstDate.AddMonths(((ScrollButton)element).Step)); return; }
            Day day = element is MonthViewMulti.DayUIElement ? element.GetContext(typeof(Day)) as Day : null;
            Week week = day == null ? element.GetContext(typeof(Week)) as Week : null;
            ISelectableItem item = (ISelectableItem)day ?? week;
            if (item == null) return;
            bool add = (ModifierKeys & Keys.Control) != 0, range = (ModifierKeys & Keys.Shift) != 0;
            ISelectionManager manager = this as ISelectionManager;
            if (manager != null)
            {
                manager.ActivateItem(item);
                if (range) manager.SelectRange(item, !add);
                else { manager.SetPivotItem(item, false); manager.SelectItem(item, !add); }
                MouseMessageInfo info = new MouseMessageInfo { Button = e.Button, Location = e.Location };
                manager.OnMouseUp(ref info);
            }
            else
            {
                if (!add) DateRanges.Clear();
                if (day != null) { CalendarInfo.ActiveDay = day; DateRanges.Add(day.Date, day.Date); }
                else DateRanges.Add(week.FirstDate, week.LastDate);
            }
            Invalidate();
        }

        /// <summary>The arrows in the first month's title that scroll the months shown back or on by one.</summary>
        private sealed class ScrollButton : TextUIElement
        {
            public ScrollButton(UIElement parent, int step) : base(parent, step < 0 ? "<" : ">") { Step = step; }
            public int Step { get; private set; }
        }
    }

    public class UltraMonthViewSingle : UltraScheduleControlBase
    {
        private const int HeaderHeight = 18, LineHeight = 16;
        private DateTime firstDate = CalendarStart(DateTime.Today);

        public UltraMonthViewSingle() { VisibleWeeks = 6; }

        private static DateTime CalendarStart(DateTime date) { return date.Date.AddDays(-(((int)date.DayOfWeek + 6) % 7)); }

        public int VisibleWeeks { get; set; }
        public Day FirstVisibleDay { get { return CalendarInfo.GetDay(firstDate, true); } }
        public TimeDisplayStyleEnum TimeDisplayStyle { get; set; }
        public TipStyleActivity TipStyleActivity { get; set; }

        public event BeforeAppointmentEditEventHandler BeforeAppointmentEdit;
        public event AfterScrollEventHandler AfterScroll;
        public event ActivitiesDragCompleteEventHandler ActivitiesDragComplete;

        /// <summary>Scrolls so that <paramref name="date"/>'s week is the first shown.</summary>
        public void ScrollDayIntoView(DateTime date)
        {
            DateTime start = CalendarStart(date);
            if (start < firstDate || start >= firstDate.AddDays(VisibleWeeks * 7)) { firstDate = start; Invalidate(); AfterScroll?.Invoke(this, new AfterScrollEventArgs()); }
        }

        /// <summary>A day selected elsewhere (the navigation calendar, "Heute") is scrolled into view.</summary>
        protected override void OnCalendarChanged(PropertyIds id)
        {
            if (id == (UseAlternateSelectedDateRanges ? PropertyIds.AlternateSelectedDateRanges : PropertyIds.SelectedDateRanges) && DateRanges.Count > 0)
                ScrollDayIntoView(DateRanges[0].StartDate);
        }

        protected override void BuildElements(UIElement root)
        {
            int cell = Math.Max(1, ClientSize.Width / 7);
            int rowHeight = Math.Max(LineHeight * 2, (ClientSize.Height - HeaderHeight) / Math.Max(1, VisibleWeeks));
            for (int d = 0; d < 7; d++)
                root.ChildElements.Add(new TextUIElement(root, CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(firstDate.AddDays(d).DayOfWeek)) { Rect = new Rectangle(d * cell, 0, cell, HeaderHeight) });
            for (int w = 0; w < VisibleWeeks; w++)
                for (int d = 0; d < 7; d++)
                {
                    Day day = CalendarInfo.GetDay(firstDate.AddDays(w * 7 + d), true);
                    Rectangle rect = new Rectangle(d * cell, HeaderHeight + w * rowHeight, cell, rowHeight);
                    MonthViewSingle.DayUIElement element = new MonthViewSingle.DayUIElement(root, day) { Rect = rect };
                    root.ChildElements.Add(element);
                    List<Appointment> list = day.Appointments;
                    int lines = rect.Height / LineHeight - 1;
                    for (int i = 0; i < list.Count && i < lines; i++)
                    {
                        Appointment a = list[i];
                        string time = TimeDisplayStyle == TimeDisplayStyleEnum.None ? string.Empty : TimeDisplayStyle == TimeDisplayStyleEnum.StartAndEndTime ? a.StartDateTime.ToString("t") + "-" + a.EndDateTime.ToString("t") + " " : a.StartDateTime.ToString("t") + " ";
                        element.ChildElements.Add(new MonthViewSingle.SingleDayAppointmentUIElement(element, a, time + a.Subject) { Rect = new Rectangle(rect.X + 2, rect.Y + LineHeight * (i + 1), rect.Width - 4, LineHeight) });
                    }
                    if (list.Count > lines && lines >= 0)
                        element.ChildElements.Add(new MonthViewSingle.MoreActivityIndicatorUIElement(element, day) { Rect = new Rectangle(rect.Right - 12, rect.Bottom - 12, 10, 10) });
                }
        }

        protected override void DrawBack(UIElement element, Graphics g)
        {
            MonthViewSingle.DayUIElement day = element as MonthViewSingle.DayUIElement;
            if (day != null)
            {
                g.FillRectangle(DateRanges.Contains(day.Date) ? Brushes.LightYellow : Brushes.White, element.Rect);
                g.DrawRectangle(day.Date == DateTime.Today ? Pens.Red : Pens.Gainsboro, element.Rect);
                return;
            }
            if (element is MonthViewSingle.MoreActivityIndicatorUIElement) { g.FillRectangle(Brushes.DimGray, element.Rect); return; }
            base.DrawBack(element, g);
        }

        /// <summary>A click on a day makes it the selected and active day (and picks up the appointment under the mouse for a drag).</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Day day = GetDayFromPoint(e.Location);
            dragged = null;
            if (day == null || e.Button != MouseButtons.Left) return;
            dragged = GetAppointmentFromPoint(e.Location);
            dragFrom = day.Date;
            DateRanges.Clear();
            DateRanges.Add(day.Date, day.Date);
            CalendarInfo.ActiveDay = day;
        }

        private Appointment dragged;
        private DateTime dragFrom;

        /// <summary>An appointment dragged to another day moves by as many days, its times kept; ActivitiesDragComplete follows.</summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Appointment a = dragged;
            dragged = null;
            Day day = GetDayFromPoint(e.Location);
            if (a == null || day == null || day.Date == dragFrom) return;
            TimeSpan shift = day.Date - dragFrom;
            a.StartDateTime += shift;
            a.EndDateTime += shift;
            ActivitiesDragComplete?.Invoke(this, new ActivitiesDragCompleteEventArgs(new[] { a }));
            Invalidate();
        }

        /// <summary>A double click opens the appointment's dialog (BeforeAppointmentEdit is about editing its text in
        /// place, which is not offered: 026 cancels it and edits through the dialog), on an empty day a new
        /// appointment's at the day's start, as 026's own "Neuer Termin" makes it.</summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            Day day = GetDayFromPoint(e.Location);
            if (e.Button == MouseButtons.Left && day != null && GetAppointmentFromPoint(e.Location) == null)
                CalendarInfo.DisplayAppointmentDialog(new Appointment(day.Date, day.Date), false);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            firstDate = firstDate.AddDays(-Math.Sign(e.Delta) * 7);
            Invalidate();
            AfterScroll?.Invoke(this, new AfterScrollEventArgs());
        }
    }
}

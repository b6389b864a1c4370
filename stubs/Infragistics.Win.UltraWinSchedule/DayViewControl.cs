// Stand-in for the Infragistics.Win.UltraWinSchedule assembly: written from this project's callers,
// runs on plain Windows Forms under Mono. The day view: a column per shown day (and per owner within
// the day, or per day within the owner, as GroupingStyle asks; ungrouped, the day's column holds
// every visible owner's appointments), time slot rows and the appointments in them; a click selects
// a slot or an appointment, a drag moves an appointment, a double click opens the appointment's (or, on an empty slot, a new
// appointment's) dialog through the calendar. The scroll bar at the right and the mouse wheel scroll the time slots.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.DayView;

namespace Infragistics.Win.UltraWinSchedule
{
    public class UltraDayView : UltraScheduleControlBase
    {
        private const int LabelWidth = 50, HeaderHeight = 36, RowHeight = 20;
        private TimeSlotInterval interval = TimeSlotInterval.ThirtyMinutes;
        private List<TimeSlot> slots;
        private int firstSlot;
        private readonly VScrollBar scrollBar = new VScrollBar { Dock = DockStyle.Right, SmallChange = 1 };

        public UltraDayView()
        {
            SelectedTimeSlotRange = new SelectedTimeSlotRange(this);
            PreferredInViewColumnCount = 1;
            scrollBar.ValueChanged += (s, e) => ScrollTo(scrollBar.Value);
            Controls.Add(scrollBar);
            if (wheelFilter == null) Application.AddMessageFilter(wheelFilter = new WheelFilter());
        }

        private static WheelFilter wheelFilter;

        /// <summary>Hands the mouse wheel to the day view under the mouse, as Windows does; Mono sends it to the
        /// focused control only, so the slots scrolled only once the view had been clicked.</summary>
        private sealed class WheelFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                Control c = m.Msg == 0x020A ? FromHandle(m.HWnd) : null;
                if (c == null) return false;
                // Down from the focused control's window (a dialog's, or the main window's and its active MDI child's).
                Point p = MousePosition;
                c = c.TopLevelControl;
                for (Control child = c; child != null; child = c is MdiClient ? ((Form)c.Parent).ActiveMdiChild : c.GetChildAtPoint(c.PointToClient(p), GetChildAtPointSkip.Invisible)) c = child;
                while (c != null && !(c is UltraDayView)) c = c.Parent;
                UltraDayView view = c as UltraDayView;
                if (view == null || view.ContainsFocus) return false;
                Point at = view.PointToClient(p);
                view.OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, at.X, at.Y, (short)(((long)m.WParam >> 16) & 0xFFFF)));
                return true;
            }
        }

        /// <summary>The slot rows that fit below the day headers.</summary>
        private int RowCount { get { return Math.Max(1, (ClientSize.Height - HeaderHeight) / RowHeight); } }

        /// <summary>Makes <paramref name="slot"/> the first row shown, as far as the rows below it fill the view,
        /// and sets the scroll bar to it.</summary>
        private void ScrollTo(int slot)
        {
            int rows = RowCount;
            slot = Math.Max(0, Math.Min(TimeSlots.Count - rows, slot));
            scrollBar.Maximum = TimeSlots.Count - 1;
            scrollBar.LargeChange = Math.Min(rows, TimeSlots.Count);
            if (scrollBar.Value != slot) scrollBar.Value = slot;
            if (firstSlot == slot) return;
            firstSlot = slot;
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ScrollTo(firstSlot);
        }

        public TimeSlotInterval TimeSlotInterval
        {
            get { return interval; }
            set { if ((int)value <= 0) return; interval = value; slots = null; firstSlot = 0; ScrollTo(0); Invalidate(); }
        }

        /// <summary>The slots of one day at the current interval.</summary>
        public List<TimeSlot> TimeSlots
        {
            get
            {
                if (slots == null)
                {
                    slots = new List<TimeSlot>();
                    for (DateTime t = DateTime.MinValue; t < DateTime.MinValue.AddDays(1); t = t.AddMinutes((int)interval))
                        slots.Add(new TimeSlot(t, t.AddMinutes((int)interval).AddSeconds(-1)));
                }
                return slots;
            }
        }

        public TimeSlot FirstVisibleTimeSlot
        {
            get { return TimeSlots[firstSlot]; }
            set { int i = TimeSlots.IndexOf(value); if (i >= 0) ScrollTo(i); }
        }

        public TimeSlot GetTimeSlotFromTime(DateTime time)
        {
            int i = (int)(time.TimeOfDay.TotalMinutes / (int)interval);
            return TimeSlots[Math.Max(0, Math.Min(TimeSlots.Count - 1, i))];
        }

        public SelectedTimeSlotRange SelectedTimeSlotRange { get; private set; }
        /// <summary>Ungrouped unless set: 026's day view sets OwnerWithinDate; its week view, which gives
        /// its appointments no owner, sets nothing.</summary>
        public DayViewGroupingStyle GroupingStyle { get { return grouping; } set { grouping = value; Invalidate(); } }
        private DayViewGroupingStyle grouping = DayViewGroupingStyle.NoGrouping;
        public int PreferredInViewColumnCount { get; set; }
        public TimeSlotDescriptorLabelStyle TimeSlotDescriptorLabelStyle { get; set; }
        /// <summary>The owner of the column last clicked.</summary>
        public Owner ActiveOwner { get; set; }

        public event BeforeAppointmentsMovedEventHandler BeforeAppointmentsMoved;
        public event BeforeAppointmentToolTipDisplayedEventHandler BeforeAppointmentToolTipDisplayed;
        public event BeforeAppointmentResizedEventHandler BeforeAppointmentResized;
        public event BeforeAppointmentEditedEventHandler BeforeAppointmentEdited;
        public event AppointmentsDragDropHandler AppointmentsDragDrop;
        public event AppointmentsDragCompleteEventHandler AppointmentsDragComplete;
        public event AppointmentResizingHandler AppointmentResizing;
        public event AfterAppointmentResizedEventHandler AfterAppointmentResized;

        /// <summary>The days shown: the selected ones, else the active day.</summary>
        public List<DateTime> VisibleDates
        {
            get
            {
                List<DateTime> days = DateRanges.Days;
                if (days.Count == 0) days.Add(CalendarInfo.ActiveDay.Date);
                return days;
            }
        }

        /// <summary>The owners shown in each day: the visible ones, the unassigned owner first; ungrouped,
        /// the unassigned owner alone stands for the day's column.</summary>
        private List<Owner> VisibleOwners
        {
            get
            {
                List<Owner> owners = new List<Owner>();
                if (GroupingStyle == DayViewGroupingStyle.NoGrouping) { owners.Add(CalendarInfo.Owners.UnassignedOwner); return owners; }
                owners.AddRange(CalendarInfo.Owners.FindAll(o => o.Visible));
                if (owners.Count == 0) owners.Add(CalendarInfo.Owners.UnassignedOwner);
                return owners;
            }
        }

        public Owner GetOwnerAtLogicalColumn(int column)
        {
            List<Owner> owners = VisibleOwners;
            return column >= 0 && column < owners.Count ? owners[column] : null;
        }

        public Owner GetOwnerFromPoint(int x, int y) { return ContextAt(new Point(x, y), typeof(Owner)) as Owner; }
        public TimeSlot GetTimeSlotFromPoint(int x, int y) { return ContextAt(new Point(x, y), typeof(TimeSlot)) as TimeSlot; }
        public VisibleDay GetVisibleDayFromPoint(int x, int y) { Day d = ContextAt(new Point(x, y), typeof(Day)) as Day; return d != null ? new VisibleDay(d.Date) : null; }

        protected override void BuildElements(UIElement root)
        {
            List<DateTime> days = VisibleDates;
            List<Owner> owners = VisibleOwners;
            int columns = days.Count * owners.Count;
            int width = Math.Max(1, (ClientSize.Width - scrollBar.Width - LabelWidth) / Math.Max(1, columns));
            int last = Math.Min(TimeSlots.Count, firstSlot + RowCount);

            for (int r = firstSlot; r < last; r++)
                root.ChildElements.Add(new TextUIElement(root, TimeSlots[r].StartTime.ToString("HH:mm")) { Rect = new Rectangle(0, HeaderHeight + (r - firstSlot) * RowHeight, LabelWidth, RowHeight) });

            List<KeyValuePair<DateTime, Owner>> columnList = new List<KeyValuePair<DateTime, Owner>>();
            if (GroupingStyle == DayViewGroupingStyle.DateWithinOwner)
                foreach (Owner owner in owners) foreach (DateTime date in days) columnList.Add(new KeyValuePair<DateTime, Owner>(date, owner));
            else
                foreach (DateTime date in days) foreach (Owner owner in owners) columnList.Add(new KeyValuePair<DateTime, Owner>(date, owner));
            int col = 0;
            foreach (KeyValuePair<DateTime, Owner> column in columnList)
            {
                DateTime date = column.Key;
                Owner owner = column.Value;
                Day day = CalendarInfo.GetDay(date, true);
                int x = LabelWidth + col++ * width;
                DayUIElement dayElement = new DayUIElement(root, day) { Rect = new Rectangle(x, 0, width, ClientSize.Height) };
                dayElement.AddContext(owner);
                root.ChildElements.Add(dayElement);
                string caption = date.ToString("ddd dd.MM.") + (string.IsNullOrEmpty(owner.Name) ? string.Empty : "\n" + owner.Name);
                dayElement.ChildElements.Add(new TextUIElement(dayElement, caption) { Rect = new Rectangle(x, 0, width, HeaderHeight) });
                for (int r = firstSlot; r < last; r++)
                {
                    TimeSlot slot = TimeSlots[r];
                    DateTime start = date.Add(slot.StartTime.TimeOfDay);
                    // A slot cell of its own a column: the slots of the day are shared by every column.
                    TimeSlot cell = new TimeSlot(slot.StartTime, slot.EndTime) { IsSelected = ActiveOwner == owner && start >= SelectedTimeSlotRange.StartDateTime && start < SelectedTimeSlotRange.EndDateTime };
                    dayElement.ChildElements.Add(new SlotElement(dayElement, cell) { Rect = new Rectangle(x, HeaderHeight + (r - firstSlot) * RowHeight, width, RowHeight) });
                }
                AddAppointments(dayElement, date, owner, x, width, last);
            }
        }

        /// <summary>Places the day's appointments of <paramref name="owner"/> side by side where they overlap.</summary>
        private void AddAppointments(UIElement dayElement, DateTime date, Owner owner, int x, int width, int last)
        {
            DateTime viewStart = date.Add(TimeSlots[firstSlot].StartTime.TimeOfDay);
            DateTime viewEnd = date.AddMinutes(last * (int)interval);
            List<Appointment> list = CalendarInfo.GetAppointmentsInRange(date, date.AddDays(1)).FindAll(a => GroupingStyle == DayViewGroupingStyle.NoGrouping ? a.Owner == null || a.Owner.Visible : a.Owner == owner);
            List<DateTime> laneEnds = new List<DateTime>();
            List<KeyValuePair<Appointment, int>> placed = new List<KeyValuePair<Appointment, int>>();
            foreach (Appointment a in list)
            {
                int lane = laneEnds.FindIndex(end => end <= a.StartDateTime);
                if (lane < 0) { lane = laneEnds.Count; laneEnds.Add(a.EndDateTime); } else laneEnds[lane] = a.EndDateTime;
                placed.Add(new KeyValuePair<Appointment, int>(a, lane));
            }
            int laneWidth = Math.Max(1, (width - 8) / Math.Max(1, laneEnds.Count));
            foreach (KeyValuePair<Appointment, int> p in placed)
            {
                Appointment a = p.Key;
                if (a.EndDateTime <= viewStart || a.StartDateTime >= viewEnd) continue;
                DateTime s = a.StartDateTime < viewStart ? viewStart : a.StartDateTime;
                DateTime e = a.EndDateTime > viewEnd ? viewEnd : a.EndDateTime;
                int top = HeaderHeight + (int)((s - viewStart).TotalMinutes / (int)interval * RowHeight);
                int height = Math.Max(RowHeight / 2, (int)((e - s).TotalMinutes / (int)interval * RowHeight));
                dayElement.ChildElements.Add(new AppointmentUIElement(dayElement, a) { Rect = new Rectangle(x + 4 + p.Value * laneWidth, top, laneWidth, height) });
            }
        }

        protected override void DrawBack(UIElement element, Graphics g)
        {
            SlotElement slot = element as SlotElement;
            if (slot != null)
            {
                g.FillRectangle(slot.SelectableItem.IsSelected ? SystemBrushes.Highlight : Brushes.White, element.Rect);
                return;
            }
            base.DrawBack(element, g);
        }

        /// <summary>A slot's border is drawn over its background (which a draw filter may paint: 026 greys the hours outside the opening times).</summary>
        protected override void DrawFore(UIElement element, Graphics g)
        {
            if (element is SlotElement) g.DrawRectangle(Pens.Gainsboro, element.Rect);
            else base.DrawFore(element, g);
        }

        /// <summary>A click selects the slot under the mouse (shift extends the range) and its owner.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            TimeSlot slot = GetTimeSlotFromPoint(e.X, e.Y);
            VisibleDay day = GetVisibleDayFromPoint(e.X, e.Y);
            Owner owner = GetOwnerFromPoint(e.X, e.Y);
            if (owner != null) ActiveOwner = owner;
            dragged = e.Button == MouseButtons.Left && day != null && e.Y >= HeaderHeight ? GetAppointmentFromPoint(e.Location) : null;
            if (dragged != null) dragFrom = SlotStartAt(day.Date, e.Y);
            if (slot != null && day != null && GetAppointmentFromPoint(e.Location) == null)
            {
                DateTime start = day.Date.Add(slot.StartTime.TimeOfDay);
                DateTime end = day.Date.Add(slot.EndTime.TimeOfDay);
                if ((ModifierKeys & Keys.Shift) != 0 && SelectedTimeSlotRange.StartDateTime.Date == day.Date)
                {
                    if (start < SelectedTimeSlotRange.StartDateTime) end = SelectedTimeSlotRange.EndDateTime; else start = SelectedTimeSlotRange.StartDateTime;
                }
                SelectedTimeSlotRange.SetRange(start, end);
            }
            base.OnMouseDown(e);
        }

        private Appointment dragged;
        private DateTime dragFrom;

        /// <summary>The start of the slot row at <paramref name="y"/> on <paramref name="date"/> (an appointment may cover it).</summary>
        private DateTime SlotStartAt(DateTime date, int y)
        {
            return date.Add(TimeSlots[Math.Max(0, Math.Min(TimeSlots.Count - 1, firstSlot + (y - HeaderHeight) / RowHeight))].StartTime.TimeOfDay);
        }

        /// <summary>An appointment dragged to another slot (or, grouped, another owner's column) moves by as many
        /// slots, once BeforeAppointmentsMoved lets it, with AppointmentsDragDrop; AppointmentsDragComplete ends every drag.</summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Appointment a = dragged;
            dragged = null;
            VisibleDay day = GetVisibleDayFromPoint(e.X, e.Y);
            if (a == null || day == null || e.Y < HeaderHeight) return;
            TimeSpan shift = SlotStartAt(day.Date, e.Y) - dragFrom;
            Owner owner = GroupingStyle == DayViewGroupingStyle.NoGrouping ? null : GetOwnerFromPoint(e.X, e.Y);
            if (shift == TimeSpan.Zero && (owner == null || owner == a.Owner)) return;
            CancelableAppointmentsEventArgs moving = new CancelableAppointmentsEventArgs(new[] { a }) { NewOwner = owner };
            BeforeAppointmentsMoved?.Invoke(this, moving);
            if (!moving.Cancel)
            {
                a.StartDateTime += shift;
                a.EndDateTime += shift;
                if (owner != null) a.Owner = owner;
                AppointmentsDragDrop?.Invoke(this, new AppointmentsDragDropEventArgs(new[] { a }, owner));
            }
            AppointmentsDragComplete?.Invoke(this, new AppointmentsDragCompleteEventArgs(new[] { a }));
            Invalidate();
        }

        /// <summary>A double click on an empty slot asks the calendar's handlers to open a new appointment over
        /// the selected slots, owned by the column's owner.</summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Button != MouseButtons.Left || GetAppointmentFromPoint(e.Location) != null || GetTimeSlotFromPoint(e.X, e.Y) == null) return;
            Owner owner = GetOwnerFromPoint(e.X, e.Y);
            Appointment a = new Appointment(SelectedTimeSlotRange.StartDateTime, SelectedTimeSlotRange.EndDateTime.AddSeconds(1)) { OwnerKey = owner != null ? owner.Key : null };
            CalendarInfo.DisplayAppointmentDialog(a, false);
        }

        private readonly System.Windows.Forms.ToolTip tip = new System.Windows.Forms.ToolTip();

        /// <summary>Over an appointment, shows the tip BeforeAppointmentToolTipDisplayed gives (its subject unless changed).</summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            Appointment before = tipAppointment;
            base.OnMouseMove(e);
            tipAppointment = GetAppointmentFromPoint(e.Location);
            if (tipAppointment == before) return;
            tip.Hide(this);
            if (tipAppointment == null) return;
            BeforeAppointmentToolTipDisplayedEventArgs args = new BeforeAppointmentToolTipDisplayedEventArgs(tipAppointment, tipAppointment.Subject);
            BeforeAppointmentToolTipDisplayed?.Invoke(this, args);
            if (!args.Cancel && !string.IsNullOrEmpty(args.ToolTipText)) tip.Show(args.ToolTipText, this, e.X + 12, e.Y + 12, 5000);
        }
        private Appointment tipAppointment;

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            ScrollTo(firstSlot - Math.Sign(e.Delta) * 2);
        }

        private sealed class SlotElement : TimeSlotUIElement
        {
            public SlotElement(UIElement parent, TimeSlot slot) : base(parent, slot) { }
        }
    }
}

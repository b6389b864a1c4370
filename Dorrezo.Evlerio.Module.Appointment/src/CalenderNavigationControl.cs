/*
 * Turns the multi-month calendar into its own selection manager, so that clicks and drags on days
 * or week rows become date ranges in the calendar's alternate selected date ranges. Each selection
 * method unwraps proxy items into a Day or Week, tells the enclosing AppointmentNavigationControl
 * that a selection is beginning, edits the ranges and records whether days or weeks changed.
 * SetPivotItem fixes the anchor of a gesture and starts drag mode; SelectRange measures from that
 * anchor and caps spans at 14 days, or 42 in week mode. OnMouseUp clears the drag flags and fires
 * a day or week selected event, then an end-of-selection event on the parent. Day and week
 * selection are kept apart: switching the kind of pivot clears the ranges, and items of the other
 * kind are refused.
 */
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using Day = Infragistics.Win.UltraWinSchedule.Day;

namespace Dorrezo.Evlerio.Module.Appointment
{
    [ToolboxItem(false)]
    public class CalenderNavigationControl : UltraMonthViewMulti, ISelectionManager
    {
        /// <summary>
        /// Kind of the last selection change, read by OnMouseUp to choose which event to fire; None
        /// means nothing changed since the last mouse up.
        /// </summary>
        private enum DateSelectionType
        {
            None = 0,
            Day = 1,
            Week = 2
        }

        /// <summary>
        /// Anchor for range selection, holding a Day or a Week, or null after SetPivotItem is given
        /// any other item; the range methods cast it to the type matching the current item.
        /// </summary>
        private ISelectableItem pivotItem;
        /// <summary>
        /// Snapshot of the selected ranges, filled by SetInitialSelection and emptied by
        /// ClearInitialSelection.
        /// </summary>
        private ArrayList initialSelection;
        private DateSelectionType lastDateSelectionType;
        /// <summary>
        /// Set by every SetPivotItem call and cleared in OnMouseUp; SelectRange needs it set before
        /// it can enter translation mode.
        /// </summary>
        private bool isInDragSelectMode;
        /// <summary>
        /// While set, dragging over days selects whole weeks with the 42-day cap; once on, it stays
        /// on until OnMouseUp.
        /// </summary>
        private bool isInTranslationMode;

        /// <summary>
        /// Every selection edit in this class goes to the alternate selected date ranges, not the
        /// primary ones.
        /// </summary>
        private SelectedDateRanges SelectedDateRanges
        {
            get
            {
                return this.CalendarInfo.AlternateSelectedDateRanges;
            }
        }

        public CalenderNavigationControl()
        {
            // Gives range selection an anchor before any click sets one: the active day if there
            // is one, otherwise the Day for today.
            this.pivotItem = this.CalendarInfo.ActiveDay != null ? this.CalendarInfo.ActiveDay : this.CalendarInfo.GetDay(DateTime.Today, true);
        }

        private void InitializeComponent()
        {
            ((ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            ((ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Returns the span from the earlier week's first date to the later week's last date,
        /// whatever the argument order. Example: week1 runs from the 15th to the 21st and week2
        /// from the 1st to the 7th, so startDate is the 1st and endDate is the 21st.
        /// </summary>
        private void GetStartAndEndDateFromWeeks(Week week1, Week week2, out DateTime startDate, out DateTime endDate)
        {
            startDate = DateTime.Today;
            endDate = DateTime.Today;

            // The range callers pass pivotItem cast to Week or Day.Week, so a pivot of the wrong
            // kind ends here as an ArgumentNullException.
            if (week1 == null || week2 == null)
            {
                throw new ArgumentNullException();
            }

            if (week1.FirstDate == week2.FirstDate)
            {
                startDate = week1.FirstDate;
                endDate = week1.LastDate;
            }
            else if (week1.FirstDate < week2.FirstDate)
            {
                startDate = week1.FirstDate;
                endDate = week2.LastDate;
            }
            else
            {
                startDate = week2.FirstDate;
                endDate = week1.LastDate;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A plain left click inside a month clears the ranges before the base handling runs,
            // so the click starts a fresh selection. With Ctrl held, the earlier ranges stay.
            // Clicks outside any month leave the selection untouched.
            if (GetMonthFromPoint(e.X, e.Y) != null)
            {
                if (e.Button == MouseButtons.Left && (ModifierKeys & System.Windows.Forms.Keys.Control) == 0)
                {
                    SelectedDateRanges.Clear();
                }
            }

            base.OnMouseDown(e);
        }

        /// <summary>
        /// Walks up the parent chain to the nearest AppointmentNavigationControl and returns null
        /// when there is none. The selection methods use the result directly, so selecting requires
        /// this control to be hosted inside one.
        /// </summary>
        private AppointmentNavigationControl AppointmentNavigationControl
        {
            get
            {
                Control p = this.Parent;
                while (p != null)
                {
                    if (p is AppointmentNavigationControl) { return p as AppointmentNavigationControl; }
                    p = p.Parent;
                }
                return null;
            }
        }

        /// <summary>
        /// For a day, whether or not it is wrapped in a proxy, sets it as the calendar's active
        /// day. Returns false for days and weeks and true for any other item.
        /// </summary>
        bool ISelectionManager.ActivateItem(ISelectableItem item)
        {
            DaySelectableItemProxy dayProxy = item as DaySelectableItemProxy;
            WeekSelectableItemProxy weekProxy = item as WeekSelectableItemProxy;
            Day day = dayProxy != null ? dayProxy.Day : item as Day;
            Week week = weekProxy != null ? weekProxy.Week : item as Week;

            if (day != null || week != null)
            {
                //Set active day if current selected items is single day.
                if (day != null)
                {
                    this.CalendarInfo.ActiveDay = day;
                }
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Adds one day or one week to the ranges. Returns false without touching anything when the
        /// item is neither kind or a size limit has been reached.
        /// </summary>
        bool ISelectionManager.SelectItem(ISelectableItem item, bool clearExistingSelection)
        {
            DaySelectableItemProxy dayProxy = item as DaySelectableItemProxy;
            WeekSelectableItemProxy weekProxy = item as WeekSelectableItemProxy;
            Day day = dayProxy != null ? dayProxy.Day : item as Day;
            Week week = weekProxy != null ? weekProxy.Week : item as Week;

            if (day != null || week != null)
            {
                // These are equality tests, so a day is refused only when exactly 14 days are
                // selected, and a week only when exactly 42 are.
                if (day != null && SelectedDateRanges.SelectedDaysCount == 14)
                {
                    return false;
                }
                if (week != null && SelectedDateRanges.SelectedDaysCount == 42)
                {
                    return false;
                }

                AppointmentNavigationControl.FireBeginDateSelection();

                if (clearExistingSelection)
                {
                    SelectedDateRanges.Clear();
                }

                if (day != null)
                {
                    // A day joins the alternate ranges through its own flag, while a week is added
                    // as a range from its first to its last date.
                    day.SelectedInAlternateDateRanges = true;
                }
                else if (week != null)
                {
                    SelectedDateRanges.Add(week.FirstDate, week.LastDate);
                }


                lastDateSelectionType = day != null ? DateSelectionType.Day : DateSelectionType.Week;
                return true;
            }
            else
            {
                return false;
            }
        }

        bool ISelectionManager.UnselectItem(ISelectableItem item, bool clearExistingSelection)
        {
            DaySelectableItemProxy dayProxy = item as DaySelectableItemProxy;
            WeekSelectableItemProxy weekProxy = item as WeekSelectableItemProxy;

            Day day = dayProxy != null ? dayProxy.Day : item as Day;
            Week week = weekProxy != null ? weekProxy.Week : item as Week;

            // With more than 14 days selected, single days cannot be removed; this returns before
            // the begin-selection event fires.
            if (SelectedDateRanges.SelectedDaysCount > 14 && day != null)
            {
                return false;
            }

            if (day != null || week != null)
            {
                AppointmentNavigationControl.FireBeginDateSelection();

                if (clearExistingSelection)
                {
                    this.SelectedDateRanges.Clear();
                }

                if (day != null)
                {
                    day.SelectedInAlternateDateRanges = false;
                }
                else if (week != null)
                {
                    SelectedDateRanges.Remove(week.FirstDate, week.LastDate);
                }

                lastDateSelectionType = day != null ? DateSelectionType.Day : DateSelectionType.Week;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Extends the selection from the pivot to the item, replacing the existing ranges only
        /// when clearExistingSelection is set.
        /// </summary>
        bool ISelectionManager.SelectRange(ISelectableItem item, bool clearExistingSelection)
        {
            DaySelectableItemProxy dayProxy = item as DaySelectableItemProxy;
            WeekSelectableItemProxy weekProxy = item as WeekSelectableItemProxy;

            Day day = dayProxy != null ? dayProxy.Day : item as Day;
            Week week = weekProxy != null ? weekProxy.Week : item as Week;

            if (!isInTranslationMode)
            {
                // Turns on when a drag over days finds more than 7 days already selected. The
                // outer check keeps it on for the rest of the drag.
                isInTranslationMode = day != null && isInDragSelectMode && SelectedDateRanges.SelectedDaysCount > 7;
            }

            if (day != null || week != null)
            {
                AppointmentNavigationControl.FireBeginDateSelection();

                if (clearExistingSelection)
                {
                    this.SelectedDateRanges.Clear();
                }

                DateTime fromDate = DateTime.Today;
                DateTime toDate = DateTime.Today;

                if (day != null)
                {
                    if (isInTranslationMode)
                    {
                        // Translation mode needs the pivot to be a Day; its week and the week
                        // under the pointer are merged into one whole-week span.
                        Week weekPivotItem = (this.pivotItem as Day).Week;
                        Week selectedWeek = day.Week;

                        GetStartAndEndDateFromWeeks(weekPivotItem, selectedWeek, out fromDate, out toDate);
                    }
                    else
                    {
                        Day dayPivotItem = this.pivotItem as Day;
                        // When the pivot is not a Day, fromDate and toDate both stay today, so the
                        // range added is just today.
                        if (dayPivotItem != null)
                        {
                            fromDate = dayPivotItem.Date;
                            toDate = day.Date;
                        }
                    }

                }
                else if (week != null)
                {
                    // A pivot that is not a Week casts to null here.
                    Week weekPivotItem = this.pivotItem as Week;
                    GetStartAndEndDateFromWeeks(weekPivotItem, week, out fromDate, out toDate);
                }

                // Negative when the drag goes backward from the pivot.
                TimeSpan ts = toDate.Subtract(fromDate);
                int maxDays = 14;
                if (week != null || isInTranslationMode)
                {
                    // Week selection and translation mode allow six weeks, that is 42 days.
                    maxDays = 42;
                }

                // Caps the range at maxDays days counted from fromDate: a drag from the 1st to the
                // 20th (20 days) becomes the 1st to the 14th. Truncation toward zero means a span
                // must reach the cap by a whole day to be clipped.
                if ((int)ts.TotalDays >= maxDays)
                {
                    // Only toDate moves; a backward drag (toDate before fromDate) is clipped below.
                    toDate = fromDate.AddDays(maxDays - 1);
                }
                else if ((int)ts.TotalDays <= -maxDays)
                {
                    // Backward cap, mirroring the forward one. Example: with fromDate the 20th,
                    // toDate the 1st and a cap of 14, the span is -19 days, so toDate becomes the
                    // 7th and the 7th to the 20th stays selected, 14 days.
                    toDate = fromDate.AddDays(-(maxDays - 1));
                }

                // Added on top of whatever ranges remain; the removal of overlaps is left to the
                // ranges collection.
                SelectedDateRanges.Add(fromDate, toDate);

                if (week != null || isInTranslationMode)
                {
                    lastDateSelectionType = DateSelectionType.Week;
                }
                else
                {
                    lastDateSelectionType = DateSelectionType.Day;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Removes the span from the pivot to the item with no cap, casting the pivot to the item's
        /// kind.
        /// </summary>
        bool ISelectionManager.UnselectRange(ISelectableItem item, bool clearExistingSelection)
        {
            DaySelectableItemProxy dayProxy = item as DaySelectableItemProxy;
            WeekSelectableItemProxy weekProxy = item as WeekSelectableItemProxy;

            Day day = dayProxy != null ? dayProxy.Day : item as Day;
            Week week = weekProxy != null ? weekProxy.Week : item as Week;

            if (day != null || week != null)
            {
                AppointmentNavigationControl.FireBeginDateSelection();

                if (clearExistingSelection)
                {
                    this.SelectedDateRanges.Clear();
                }

                if (day != null)
                {
                    Day pivotDay = this.pivotItem as Day;
                    SelectedDateRanges.Remove(pivotDay.Date, day.Date);
                }
                else if (week != null)
                {
                    Week pivotWeek = this.pivotItem as Week;
                    // Removes from the pivot week's first date to the current week's last date.
                    SelectedDateRanges.Remove(pivotWeek.FirstDate, week.LastDate);
                }

                if (week != null || isInTranslationMode)
                {
                    lastDateSelectionType = DateSelectionType.Week;
                }
                else
                {
                    lastDateSelectionType = DateSelectionType.Day;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Every call enters drag mode. When isRangeSelect is true the existing pivot is kept, so
        /// the range grows from the earlier anchor.
        /// </summary>
        void ISelectionManager.SetPivotItem(ISelectableItem item, bool isRangeSelect)
        {
            this.isInDragSelectMode = true;
            if (!isRangeSelect)
            {
                DaySelectableItemProxy dayProxy = item as DaySelectableItemProxy;
                WeekSelectableItemProxy weekProxy = item as WeekSelectableItemProxy;

                Day day = dayProxy != null ? dayProxy.Day : item as Day;
                Week week = weekProxy != null ? weekProxy.Week : item as Week;

                //Clear when the selection type is changed from day to week and vice-versa
                if (day != null)
                {
                    if (!(this.pivotItem is Day))
                    {
                        SelectedDateRanges.Clear();
                    }
                    this.pivotItem = day;
                }
                else if (week != null)
                {
                    if (!(this.pivotItem is Week))
                    {
                        SelectedDateRanges.Clear();
                    }
                    this.pivotItem = week;

                }
                else
                {
                    // Any other kind of item clears the anchor.
                    this.pivotItem = null;
                }
            }
        }

        ISelectableItem ISelectionManager.GetPivotItem(ISelectableItem item)
        {
            return this.pivotItem;
        }

        /// <summary>
        /// Ends the gesture: the mode flags are reset before the events fire.
        /// </summary>
        void ISelectionManager.OnMouseUp(ref MouseMessageInfo msginfo)
        {
            isInDragSelectMode = false;
            isInTranslationMode = false;

            AppointmentNavigationControl navigationControl = AppointmentNavigationControl;
            if (navigationControl != null)
            {
                if (lastDateSelectionType == DateSelectionType.Day)
                {
                    navigationControl.FireDaySelectedEvent();
                }
                else if (lastDateSelectionType == DateSelectionType.Week)
                {
                    navigationControl.FireWeekSelectedEvent();
                }
                AppointmentNavigationControl.FireEndDateSelection();
            }

            // Reset so a later mouse up with no selection change fires no selected event.
            lastDateSelectionType = DateSelectionType.None;
        }

        /// <summary>
        /// Never reports an overflow; the size limits are applied in SelectItem, UnselectItem and
        /// SelectRange instead.
        /// </summary>
        bool ISelectionManager.IsMaxSelectedItemsExceeded(ISelectableItem item)
        {
            return false;
        }

        void ISelectionManager.ClearInitialSelection()
        {
            if (this.initialSelection != null)
            {
                this.initialSelection.Clear();
            }
        }

        /// <summary>
        /// Copies each currently selected DateRange into a reused list; the item argument is not
        /// used.
        /// </summary>
        void ISelectionManager.SetInitialSelection(ISelectableItem item)
        {
            if (this.initialSelection == null)
            {
                this.initialSelection = new ArrayList();
            }
            this.initialSelection.Clear();

            foreach (DateRange dr in SelectedDateRanges)
            {
                initialSelection.Add(dr);
            }
        }

        /// <summary>
        /// Every item gets the base control's SelectionStrategy.
        /// </summary>
        ISelectionStrategy ISelectionManager.GetSelectionStrategy(ISelectableItem item)
        {
            return SelectionStrategy;
        }

        /// <summary>
        /// Refuses a week while the pivot is a Day and a day while the pivot is a Week. With a null
        /// pivot, every item is accepted.
        /// </summary>
        bool ISelectionManager.IsItemSelectableWithCurrentSelection(ISelectableItem item)
        {
            if (this.pivotItem is Day && item is Week)
            {
                return false;
            }
            if (this.pivotItem is Week && item is Day)
            {
                return false;
            }

            return true;
        }

        Control ISelectionManager.GetControl()
        {
            return MonthCalendarControl;
        }

        /// <summary>
        /// Returns null when no month is visible or the item is null. Days resolve to the nearest
        /// day, given the pivot; weeks resolve to the nearest week.
        /// </summary>
        ISelectableItem ISelectionManager.ItemNearestPoint(Point point, ISelectableItem item)
        {
            if (VisibleMonths.Count == 0 || item == null)
            {
                return null;
            }
            DaySelectableItemProxy dayProxy = item as DaySelectableItemProxy;
            WeekSelectableItemProxy weekProxy = item as WeekSelectableItemProxy;

            Day day = dayProxy != null ? dayProxy.Day : item as Day;
            Week week = weekProxy != null ? weekProxy.Week : item as Week;

            if (day != null)
            {
                return DayNearestPoint(point, CalendarControlUIElement(), this.pivotItem);
            }
            else if (week != null)
            {
                return WeekNearestPoint(point, CalendarControlUIElement());
            }

            return null;
        }

        /// <summary>
        /// Drag scrolling is not handled: both scroll actions do nothing and both "needs scroll"
        /// queries return false.
        /// </summary>
        void ISelectionManager.DoDragScrollVertical(int timerInterval)
        {
        }

        void ISelectionManager.DoDragScrollHorizontal(int timerInterval)
        {
        }

        bool ISelectionManager.DoesDragNeedScrollVertical(Point MouseLoc, ref int timerInterval)
        {
            return false;
        }

        bool ISelectionManager.DoesDragNeedScrollHorizontal(Point MouseLoc, ref int timerInterval)
        {
            return false;
        }

        /// <summary>
        /// Snaking and item translation are not used; range widening happens in SelectRange through
        /// isInTranslationMode.
        /// </summary>
        void ISelectionManager.EnterSnakingMode(ISelectableItem item)
        {
        }

        void ISelectionManager.TranslateItem(ref ISelectableItem item)
        {
        }

        /// <summary>
        /// Every drag is allowed to start. The move and end hooks do nothing, because the drag
        /// state is reset in OnMouseUp.
        /// </summary>
        bool ISelectionManager.OnDragStart(ISelectableItem item, Point mousePosition)
        {
            return true;
        }

        void ISelectionManager.OnDragMove(ref MouseMessageInfo msginfo)
        {
        }

        void ISelectionManager.OnDragEnd(bool cancelled)
        {
        }
    }
}

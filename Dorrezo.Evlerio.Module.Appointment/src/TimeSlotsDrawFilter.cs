using System;
using System.Drawing;
using System.Collections.Generic;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.DayView;
using Infragistics.Win.UltraWinSchedule;
using Dorrezo.Evlerio.Beo.Appointments;
using DayOfWeek = System.DayOfWeek;

namespace Dorrezo.Evlerio.Module.Appointment
{
    public class TimeSlotsDrawFilter : IUIElementDrawFilter
    {
        /// <summary>
        /// Null means no slot counts as working time, so every slot is drawn grey.
        /// </summary>
        private List<WorkingHoursSegment> _WHSList;

        /// <summary>
        /// Working Hours Segments.
        /// </summary>
        public List<WorkingHoursSegment> WHSList
        {
            set { _WHSList = value; }
        }

        public TimeSlotsDrawFilter()
        {

        }

        public TimeSlotsDrawFilter(List<WorkingHoursSegment> wHSList)
        {
            this._WHSList = wHSList;
        }


        #region IUIElementDrawFilter Members

        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            TimeSlotUIElement slotElement = drawParams.Element as TimeSlotUIElement;
            if (slotElement != null)//the element has the ability to draw
            {
                TimeSlot currentSlot = slotElement.GetContext(typeof(TimeSlot)) as TimeSlot;//discover the timeslot
                UltraDayView ultraDayView = slotElement.Control as UltraDayView;

                UltraCalendarInfo calInfo = ultraDayView.CalendarInfo;//get the caledarInfo
                int slotInterval = (int)ultraDayView.TimeSlotInterval; //get the TimeSlotInterval

                TimeSpan slotStart = currentSlot.StartTime.TimeOfDay;
                // The slot end is one second before the next slot starts; a 15-minute slot at
                // 08:00 ends at 08:14:59.
                TimeSpan slotEnd = slotStart.Add(new TimeSpan(0, slotInterval - 1, 59));

                // Selected slots are left to the control so its selection highlight still shows.
                if (slotElement.SelectableItem != null
                        && slotElement.SelectableItem.IsSelected)
                    return false;


                DayUIElement dayUIElement = slotElement.GetAncestor(typeof(DayUIElement)) as DayUIElement;//discover the dayUIElement
                bool workingHour = true;
                if (dayUIElement != null)//if the dayUIElement is not a nul element
                {
                    // Without a day ancestor the slot stays white, because workingHour keeps its
                    // default of true.
                    workingHour = this.CheckIsWorkingHour(slotStart, slotEnd, dayUIElement.Date.DayOfWeek);

                }
                using (Brush brush = new SolidBrush(workingHour ? Color.White : Color.LightGray))
                {
                    drawParams.Graphics.FillRectangle(brush, slotElement.Rect);
                }
                // Returning true skips the control's own background for this slot.
                return true;

            }
            return false;//if it not a overriden element not draw it
        }

        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            if (drawParams.Element is TimeSlotUIElement)
                return DrawPhase.BeforeDrawImageBackground;
            return DrawPhase.None;
        }

        /// <summary>
        /// Is a working hour.
        /// </summary>
        /// <param name="start"> Start hour. </param>
        /// <param name="end"> End hour. </param>
        /// <param name="day"> Day of week. </param>
        /// <returns> True, if it's a working hour, otherwisse false. </returns>
        private bool CheckIsWorkingHour(TimeSpan start, TimeSpan end, DayOfWeek day)
        {
            if (_WHSList != null)
            {
                for (int i = 0; i < _WHSList.Count; i++)
                {
                    WorkingHoursSegment wSegment = _WHSList[i];
                    TimeSpan segStart = wSegment.StartsAt.TimeOfDay;
                    TimeSpan segEnd = wSegment.EndsAt.TimeOfDay;
                    // The segment end is extended by 15 minutes. With a segment ending at 17:00, a
                    // slot ending at 17:14:59 still counts as working time.
                    if (wSegment.WeekDay == day && start >= segStart && end < segEnd.Add(TimeSpan.FromMinutes(15d)))
                        return true;
                }
            }

            return false;
        }

        #endregion
    }
}

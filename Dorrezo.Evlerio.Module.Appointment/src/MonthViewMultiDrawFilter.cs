using System;
using System.Collections.Generic;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.MonthViewMulti;
using System.Drawing;

namespace Dorrezo.Evlerio.Module.Appointment
{
    /// <summary>
    /// Color rendering and position class for the classic calendar view
    /// </summary>
    public class MonthViewMultiDrawFilter : IUIElementDrawFilter
    {
        private List<DayOfWeek> _WorkingDays;

        private List<DayOfWeek> WorkingDays
        {
            set { _WorkingDays = value; }
        }

        public MonthViewMultiDrawFilter()
        {
        }

        public MonthViewMultiDrawFilter(List<DayOfWeek> workingDays)
        {
            this._WorkingDays = workingDays;
        }

        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            DayUIElement dayElement = drawParams.Element as DayUIElement;

            if (dayElement != null)
            {
                // Any weekday not in the working days list is drawn red, including weekends.
                Color c = CheckIsHoliday(dayElement.Date.DayOfWeek) ? Color.Red : Color.Black;
                using (Brush brush = new SolidBrush(c))
                {
                    // Draws only the day number; returning true replaces the default foreground of
                    // the day element.
                    using (Font font = new Font("Arial", 8.5f))
                    {
                        // draw the day number at the top left corner of the day element
                        drawParams.Graphics.DrawString(dayElement.Date.Day.ToString(), font, brush, dayElement.Rect.X, dayElement.Rect.Y);
                    }
                }

                return true;
            }
            return false;
        }

        private bool CheckIsHoliday(DayOfWeek dayToCheck)
        {
            // Needs a working days list; the parameterless constructor leaves it null, in which
            // case no day is treated as a holiday.
            if (_WorkingDays == null)
            {
                return false;
            }
            foreach (DayOfWeek wd in _WorkingDays)
            {
                if (dayToCheck == wd)
                {
                    return false;
                }
            }
            return true;
        }

        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            if (drawParams.Element is DayUIElement)
            {
                // Only day elements are handed to DrawElement, and only before their foreground is
                // drawn.
                return DrawPhase.BeforeDrawForeground;
            }
            return DrawPhase.None;
        }
    }
}

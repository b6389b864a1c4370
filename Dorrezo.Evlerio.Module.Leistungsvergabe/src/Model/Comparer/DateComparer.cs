/*
 * Orders tree cells by the date of the Leistung or TopLeistung that ObjectToNodeMapping holds for
 * each node key. Any other argument or data type compares as equal.
 */
using System;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
using System.Collections;
using Infragistics.Win.UltraWinTree;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Weldelor;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model.Comparer
{
    /// <summary>
    /// Comparer for comparing two <see cref="Leistung">leistungen</see> for order by date.
    /// </summary>
    class DateComparer : IComparer
    {
        /// <summary>
        /// Must map every compared node key. Without it, both sides stay null and Compare returns
        /// 0.
        /// </summary>
        public Dictionary<String, Object> ObjectToNodeMapping { get; set; }

        #region IComparer Members

        public int Compare(object x, object y)
        {
            Object dataX = null;
            Object dataY = null;

            if (x is UltraTreeNodeCell && y is UltraTreeNodeCell)
            {
                if (this.ObjectToNodeMapping != null )
                {
                    dataX = ObjectToNodeMapping[((UltraTreeNodeCell)x).Node.Key];
                    dataY = ObjectToNodeMapping[((UltraTreeNodeCell)y).Node.Key];
                }
            }
            else
            {
                return 0;
            }


            if (dataX is Leistung)
            {
                Leistung leistungX = (Leistung)dataX;
                Leistung leistungY = (Leistung)dataY;

                // Only the calendar day counts here, so times on the same day do not decide the
                // order.
                if (leistungX.Date.Date > leistungY.Date.Date)
                    return 1;
                if (leistungX.Date.Date < leistungY.Date.Date)
                    return -1;

                // On the same day the higher LeistungId sorts first, the reverse of the date
                // direction. For example, ids 7 and 9 give 1, so 9 comes before 7.
                if (leistungX.LeistungId < leistungY.LeistungId)
                    return 1;
                if (leistungX.LeistungId > leistungY.LeistungId)
                    return -1;
            }
            else if (dataX is TopLeistung)
            {
                TopLeistung leistungX = (TopLeistung)dataX;
                TopLeistung leistungY = (TopLeistung)dataY;

                // TopLeistung compares the full LastAssignmentDate including its time, and there
                // is no tie-breaker.
                if (leistungX.LastAssignmentDate > leistungY.LastAssignmentDate)
                    return 1;
                if (leistungX.LastAssignmentDate < leistungY.LastAssignmentDate)
                    return -1;
            }
            return 0;
        }

        #endregion
    }
}

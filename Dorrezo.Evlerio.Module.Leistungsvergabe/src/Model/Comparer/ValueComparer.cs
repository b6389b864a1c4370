/*
 * Orders tree cells, grid rows or list view items by the Bewertung of the Leistung or
 * Gebuehrennummer behind them. The object comes from ObjectToNodeMapping by node key, or from the
 * Tag. Both sides must hold the same one of these two types. Mixed or other data, unmatched
 * argument types and a missing mapping all yield 0.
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
    /// Comparer for comparing two <see cref="Leistung">leistungen</see> for order by leistungswert.
    /// </summary>
    class ValueComparer : IComparer
    {
        /// <summary>
        /// Used only for tree cells. Every compared node key must be present, since the indexer
        /// throws for a missing key.
        /// </summary>
        public Dictionary<String, Object> ObjectToNodeMapping { get; set; }
        #region IComparer Members
        public int Compare(object x, object y)
        {
            Object dataX = null;
            Object dataY = null;

            if (x is UltraTreeNodeCell && y is UltraTreeNodeCell)
            {
                if (this.ObjectToNodeMapping != null)
                {
                    dataX = ObjectToNodeMapping[((UltraTreeNodeCell)x).Node.Key];
                    dataY = ObjectToNodeMapping[((UltraTreeNodeCell)y).Node.Key];
                }
            }
            else if (x is DataGridViewRow && y is DataGridViewRow)
            {
                dataX = ((DataGridViewRow)x).Tag;
                dataY = ((DataGridViewRow)y).Tag;
            }
            else if (x is ListViewItem && y is ListViewItem)
            {
                dataX = ((ListViewItem)x).Tag;
                dataY = ((ListViewItem)y).Tag;
            }

            if (dataX is Leistung && dataY is Leistung)
            {
                Leistung leistungX = (Leistung)dataX;
                Leistung leistungY = (Leistung)dataY;

                // Ascending by Bewertung; equal values fall through to 0 with no tie-breaker.
                if (leistungX.Bewertung > leistungY.Bewertung)
                    return 1;
                if (leistungX.Bewertung < leistungY.Bewertung)
                    return -1;
            }
            else if (dataX is Gebuehrennummer && dataY is Gebuehrennummer)
            {
                Gebuehrennummer gX = (Gebuehrennummer)dataX;
                Gebuehrennummer gY = (Gebuehrennummer)dataY;

                // A null value on the other side makes this side larger. Two null values compare
                // as equal.
                if (gX.Bewertung > gY.Bewertung || (gY.Bewertung == null && gX.Bewertung != null))
                    return 1;
                // For example, null against any value returns -1, so entries without a Bewertung
                // sort first in ascending order.
                if (gX.Bewertung < gY.Bewertung || (gX.Bewertung == null && gY.Bewertung != null))
                    return -1;
            }
            return 0;
        }

        #endregion
    }
}

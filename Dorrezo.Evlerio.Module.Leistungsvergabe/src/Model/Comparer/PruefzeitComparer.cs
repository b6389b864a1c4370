/*
 * Orders tree cells, grid rows or list view items by the Pruefzeitangabe of the Gebuehrennummer
 * behind them. The object comes from ObjectToNodeMapping by node key, or from the Tag.
 */
using System;
using System.Collections;
using Infragistics.Win.UltraWinTree;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model.Comparer
{
    class PruefzeitComparer : IComparer
    {
        /// <summary>
        /// Needed only for tree cells, and every compared node key must be present in it.
        /// </summary>
        public Dictionary<String, Object> ObjectToNodeMapping { get; set; }
        #region IComparer Members
        public int Compare(object x, object y)
        {
            // The as casts leave a side null when its object is not a Gebuehrennummer. Such pairs
            // fall through to 0, as do mismatched argument types.
            Gebuehrennummer datax = null, dataY = null;
            if (x is UltraTreeNodeCell && y is UltraTreeNodeCell)
            { if (this.ObjectToNodeMapping != null)
                {
                    datax = ObjectToNodeMapping[((UltraTreeNodeCell)x).Node.Key] as Gebuehrennummer;
                    dataY = ObjectToNodeMapping[((UltraTreeNodeCell)y).Node.Key] as Gebuehrennummer; }
            }
            else if (x is DataGridViewRow && y is DataGridViewRow)
            {
                datax = ((DataGridViewRow)x).Tag as Gebuehrennummer;
                dataY = ((DataGridViewRow)y).Tag as Gebuehrennummer;
            }
            else if (x is ListViewItem && y is ListViewItem)
            {
                datax = ((ListViewItem)x).Tag as Gebuehrennummer;
                dataY = ((ListViewItem)y).Tag as Gebuehrennummer;
            }

            if (datax != null && dataY != null)
            {
                // The null checks come after the comparison because lifted comparisons with null
                // are false. When both values are null, the pair compares as equal.
                if (datax.Pruefzeitangabe == null && dataY.Pruefzeitangabe == null)
                    return 0;
                // A missing value on the right makes the left larger, so nulls sort first in
                // ascending order. For example, 5 against null returns 1, and null against 5
                // returns -1.
                if (datax.Pruefzeitangabe > dataY.Pruefzeitangabe || dataY.Pruefzeitangabe == null)
                    return 1;
                if (datax.Pruefzeitangabe < dataY.Pruefzeitangabe || datax.Pruefzeitangabe == null)
                    return -1;
            }
            return 0;
        }
        #endregion
    }
}

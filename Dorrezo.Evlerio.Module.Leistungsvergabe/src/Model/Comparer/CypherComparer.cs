/*
 * Orders tree cells or list view items by the code of the business object behind them, for
 * Leistung, TopLeistung, GoaeCypher, Gebuehrennummer and WeldelorCypher. Compare first resolves
 * each side to its data object. For tree cells it looks the node key up in ObjectToNodeMapping,
 * and for list view items it reads the Tag. It then picks a branch by the type of the left object.
 * Leistung and TopLeistung codes are compared as right-aligned text. The other three types build a
 * 40-character sort key with GetNumericPart, so codes with the same leading number sort by their
 * remaining text.
 */
using System;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
using System.Collections;
using Infragistics.Win.UltraWinTree;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Weldelor;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model.Comparer
{
    /// <summary>
    /// Comparer for comparing two cyphers.
    /// </summary>
    class CypherComparer : IComparer
    {
        /// <summary>
        /// Maps a tree node's Key to the object shown in that node. Without it, both sides stay
        /// null and the result is 0. Every compared key must be present, since the indexer throws
        /// KeyNotFoundException for a missing key.
        /// </summary>
        public Dictionary<String, Object> ObjectToNodeMapping { get; set; }

        #region IComparer Members

        public int Compare(object x, object y)
        {
            bool reverseSorting = false;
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
            else if (x is ListViewItem && y is ListViewItem)
            {
                dataX = ((ListViewItem)x).Tag;
                dataY = ((ListViewItem)y).Tag;
                // Only a list view carries a sort direction; tree cells are always compared
                // ascending.
                if (x != null && ((ListViewItem) x).ListView != null)
                    reverseSorting = ((ListViewItem) x).ListView.Sorting == SortOrder.Descending;
            }
            else
            {
                // Mixed or other argument types compare as equal.
                return 0;
            }


            if (dataX is Leistung)
            {
                Leistung leX = (Leistung)dataX;
                Leistung leY = (Leistung)dataY;
                // dataY is cast to the type of dataX, so both sides must hold the same kind of
                // object. Space padding right-aligns the code, so "99" sorts before "100".
                return (reverseSorting ? -1 : 1) * leX.FK5001.PadLeft(20, ' ').CompareTo(leY.FK5001.PadLeft(20, ' '));
            }
            else if (dataX is TopLeistung)
            {
                TopLeistung topleX = (TopLeistung)dataX;
                TopLeistung topleY = (TopLeistung)dataY;
                return (reverseSorting ? -1 : 1) * topleX.FK5001.PadLeft(20, ' ').CompareTo(topleY.FK5001.PadLeft(20, ' '));
            }
            else if (dataX is GoaeCypher)
            {
                GoaeCypher gX = (GoaeCypher)dataX;
                GoaeCypher gY = (GoaeCypher)dataY;
                String x1 = String.Empty;
                String y1 = String.Empty;
                long xLong = 0;
                long yLong = 0;

                // A code that parses to a non-zero long becomes its zero-padded digits plus 20
                // spaces, e.g. "5" gives nineteen zeros, "5", then 20 spaces. Codes that do not
                // parse, and "0" itself, get their zero-padded leading digits plus the whole code
                // right-aligned in 20 characters. For "5A" that is the same prefix plus 18 spaces
                // and "5A". At the first difference a space meets "5", so "5" sorts before "5A".
                long.TryParse(gX.Cypher, out xLong);
                if (xLong != 0)
                {
                    x1 = gX.Cypher.PadLeft(20, '0') + new String(' ', 20);
                }
                else
                {
                    x1 = GetNumericPart(gX.Cypher).PadLeft(20, '0') + gX.Cypher.PadLeft(20, ' ');
                }

                long.TryParse(gY.Cypher, out yLong);
                if (yLong != 0)
                {
                    y1 = gY.Cypher.PadLeft(20, '0') + new String(' ', 20);
                }
                else
                {
                    y1 = GetNumericPart(gY.Cypher).PadLeft(20, '0') + gY.Cypher.PadLeft(20, ' ');
                }

                return (reverseSorting ? -1 : 1) * x1.CompareTo(y1);
            }
            else if (dataX is Gebuehrennummer)
            {
                // Same sort key as for GoaeCypher, built from Gebuehrenziffer.
                Gebuehrennummer gX = (Gebuehrennummer)dataX;
                Gebuehrennummer gY = (Gebuehrennummer)dataY;
                String x1 = String.Empty;
                String y1 = String.Empty;
                long xLong = 0;
                long yLong = 0;

                long.TryParse(gX.Gebuehrenziffer, out xLong);
                if (xLong != 0)
                {
                    x1 = gX.Gebuehrenziffer.PadLeft(20, '0') + new String(' ', 20);
                }
                else
                {
                    x1 = GetNumericPart(gX.Gebuehrenziffer).PadLeft(20, '0') + gX.Gebuehrenziffer.PadLeft(20, ' ');
                }

                long.TryParse(gY.Gebuehrenziffer, out yLong);
                if (yLong != 0)
                {
                    y1 = gY.Gebuehrenziffer.PadLeft(20, '0') + new String(' ', 20);
                }
                else
                {
                    y1 = GetNumericPart(gY.Gebuehrenziffer).PadLeft(20, '0') + gY.Gebuehrenziffer.PadLeft(20, ' ');
                }
                return (reverseSorting ? -1 : 1) * x1.CompareTo(y1);
            }
            else if (dataX is WeldelorCypher)
            {
                WeldelorCypher gX = (WeldelorCypher)dataX;
                WeldelorCypher gY = (WeldelorCypher)dataY;
                String x1 = String.Empty;
                String y1 = String.Empty;
                long xLong = 0;
                long yLong = 0;

                long.TryParse(gX.Cypher, out xLong);
                if (xLong != 0)
                {
                    x1 = gX.Cypher.PadLeft(20, '0') + new String(' ', 20);
                }
                else
                {
                    x1 = GetNumericPart(gX.Cypher).PadLeft(20, '0') + gX.Cypher.PadLeft(20, ' ');
                }

                long.TryParse(gY.Cypher, out yLong);
                if (yLong != 0)
                {
                    y1 = gY.Cypher.PadLeft(20, '0') + new String(' ', 20);
                }
                else
                {
                    y1 = GetNumericPart(gY.Cypher).PadLeft(20, '0') + gY.Cypher.PadLeft(20, ' ');
                }

                return (reverseSorting ? -1 : 1) * x1.CompareTo(y1);
            }
            // Reached for data of any other type, including null when the mapping is not set.
            return 0;
        }

        /// <summary>
        /// Takes care that "0", "0A" and "0ABC" is sorted in the right way:
        /// 
        /// 0
        /// 0A
        /// 0ABC
        /// </summary>
        private string GetNumericPart(string value)
        {
            // Collects the run of leading digit characters and stops at the first non-digit, e.g.
            // "12AB" gives "12".
            string result = String.Empty;
            int x = 0;
            foreach (char c in value)
            {
                if(!int.TryParse(c.ToString(), out x)) 
                {
                    break;
                }
                else
                {
                    result += c.ToString();
                }
            }

            // A code with no leading digit gets twenty 9s, so it sorts after every code whose
            // numeric part is shorter than 20 digits.
            if(result.Length == 0)
            {
                return new String('9', 20);
            }
            else
            { 
                return result;
            }
        }

        #endregion
    }
}

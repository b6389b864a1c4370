/*
 * Orders UltraWinTree cells by reading their string values as dates, so the cells can be sorted
 * chronologically through the non-generic IComparer interface.
 */
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Text
{
  public class UltraTreeNodeCellDateComparer : IComparer
  {
    public UltraTreeNodeCellDateComparer()
    {
    }

    public int Compare(object x, object y)
    {
      UltraTreeNodeCell nodeCell1 = (UltraTreeNodeCell) x;
      UltraTreeNodeCell nodeCell2 = (UltraTreeNodeCell) y;
      // A null cell or null value on either side makes the pair compare as equal (0).
      if (nodeCell1 == null || nodeCell1.Value == null || nodeCell2 == null || nodeCell2.Value == null)
        return 0;
      if (!(nodeCell1.Value is string dateText1) || string.IsNullOrEmpty(dateText1))
        return 0;
      // Convert.ToDateTime parses with the current culture, so "03.04.2020" sorts as 3 April under
      // German settings. A non-string or empty value on either side yields 0.
      return !(nodeCell2.Value is string dateText2) || string.IsNullOrEmpty(dateText2) ? 0 : DateTime.Compare(Convert.ToDateTime(dateText1), Convert.ToDateTime(dateText2));
    }
  }
}

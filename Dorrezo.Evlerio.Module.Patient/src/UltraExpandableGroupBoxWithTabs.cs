/*
 * Expandable group box that reports Tab as an input key, so the control receives Tab presses
 * instead of moving focus onward.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace Dorrezo.Evlerio.Module.Patient
{
  [ToolboxItem(false)]
  public class UltraExpandableGroupBoxWithTabs : UltraExpandableGroupBox
  {

    protected override bool IsInputKey(Keys keyData)
    {
      if (keyData == Keys.Tab)
      {
        return true;
      }
      else
      {
        return base.IsInputKey(keyData);
      }
    }
  }
}

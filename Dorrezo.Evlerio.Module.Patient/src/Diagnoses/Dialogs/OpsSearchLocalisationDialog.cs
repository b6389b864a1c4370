/*
 * Asks for the body side of one OPS key and returns it as SideLocalization after OK. ShowDialog
 * narrows the radio buttons to the expected sides and sets _ExpectsSide. OnOkButtonClick then uses
 * that flag to refuse OK until left, right or both sides is checked. Without expected sides, any
 * choice, including none, is accepted.
 */
#region Using Directives

using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Dialogs;

#endregion

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
  /// <summary>
  /// Provides methods and properties for the OpsSearchLocalisationDialog
  /// </summary>
  public partial class OpsSearchLocalisationDialog : DialogBase
  {
    private SideLocalization _SideLocalization;
    /// <summary>
    /// Set only in ShowDialog; when it is true, the "none" option is unchecked and disabled.
    /// </summary>
    private bool _ExpectsSide = false;

    #region Properties

    /// <summary>
    /// Gets the SideLocalization
    /// </summary>
    public SideLocalization SideLocalization
    {
      get { return _SideLocalization; }
    }
    #endregion

    #region CTor

    public OpsSearchLocalisationDialog()
    {
      InitializeComponent();
    }
    #endregion

    #region ShowDialog

    public DialogResult ShowDialog(IWin32Window owner, List<SideLocalization> expectedSidesList)
    {
      DialogResult result = DialogResult.None;

      // Only a non-empty list whose first entry is not None forces a side. For example, [Left,
      // BothSides] enables left and both sides, leaves right and none disabled, and checks no
      // button. Values other than Left, Right and BothSides are skipped by the switch.
      if (expectedSidesList != null && expectedSidesList.Count > 0)
      {
        if (expectedSidesList[0] != SideLocalization.None)
        {
          _ExpectsSide = true;
          rb_none.Checked = false;
          SetAllRbEnabledState(false);

          foreach (SideLocalization value in expectedSidesList)
          {
            switch (value)
            {
              case SideLocalization.Left:
                rb_left.Enabled = true;
                break;
              case SideLocalization.Right:
                rb_right.Enabled = true;
                break;
              case SideLocalization.BothSides:
                rb_bothSides.Enabled = true;
                break;
            }
          }
        }
      }

      result = base.ShowDialog(owner);
      // After Cancel, _SideLocalization keeps its earlier value, which on a fresh dialog is the
      // enum default.
      if (result == DialogResult.OK)
      {
        if (rb_left.Checked)
          _SideLocalization = SideLocalization.Left;
        else if (rb_right.Checked)
          _SideLocalization = SideLocalization.Right;
        else if (rb_bothSides.Checked)
          _SideLocalization = SideLocalization.BothSides;
        else
          _SideLocalization = SideLocalization.None;
      }

      return result;
    }
    #endregion

    #region OnOkButtonClick
    protected override void OnOkButtonClick(CancelEventArgs e)
    {
      if (_ExpectsSide)
      {
        // Because rb_none is unchecked and disabled in this case, the check passes only once an
        // enabled side is picked.
        if (!rb_left.Checked && !rb_right.Checked && !rb_bothSides.Checked)
        {
          MessageDialog.Show(this, SR.OpsSearchDialog_SideExpected);
          e.Cancel = true;
        }
      }

      base.OnOkButtonClick(e);
    }
    #endregion

    #region SetAllRbEnabledState
    private void SetAllRbEnabledState(bool state)
    {
      rb_left.Enabled = state;
      rb_right.Enabled = state;
      rb_bothSides.Enabled = state;
      rb_none.Enabled = state;
    }
    #endregion
  }
}

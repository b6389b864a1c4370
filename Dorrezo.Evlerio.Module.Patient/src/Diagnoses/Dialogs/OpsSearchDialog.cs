/*
 * Lets the user build a list of OPS keys, each with an optional side, starting from the existing,
 * mandatory and allowed keys that the caller passes to ShowDialog. Keys arrive either through the
 * static OpsChosen event of the embedded catalog search window or by double-clicking a recommended
 * (mandatory) key. Both paths go through AssignOps, which rejects duplicates and asks
 * OpsSearchLocalisationDialog for the side. _PflichtItemCount counts the mandatory keys in the
 * selected list; it drives the red or black text colour and lets OnOkButtonClick refuse OK while
 * none is present. On OK, the list view rows are turned back into BegruendungOps objects in
 * OpsKeys.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Ops;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Module.Patient.Diagnoses.Search;
using Dorrezo.Evlerio.Security.Wrapper;

#endregion

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
  /// <summary>
  /// Methoden und Eigenschaften für den OPS-Suchdialog.
  /// </summary>
  public partial class OpsSearchDialog : DialogBase
  {
    /// <summary>
    /// Result list; when existing keys are passed to ShowDialog, this is the caller's own list
    /// object, which is cleared and refilled on OK.
    /// </summary>
    private List<BegruendungOps> _OpsKeys;
    /// <summary>
    /// Mandatory keys from ShowDialog; the handlers read Count and enumerate it without a null
    /// check, so ShowDialog must have set it.
    /// </summary>
    private List<BegruendungOps> _PflichtOpsList;
    private List<OPSAssignment> _AllowedOPS;
    /// <summary>
    /// When true, a missing mandatory key neither blocks OK nor turns the list red.
    /// </summary>
    private bool _IsOtherZusatzFulfilled;
    /// <summary>
    /// Number of mandatory keys currently in lvSelectedOps, kept up to date by CheckAddedOps and
    /// CheckRemovedOps.
    /// </summary>
    private int _PflichtItemCount = 0;

    #region Eigenschaften

    /// <summary>
    /// Liefert die ausgewählten Ops-Schlüssel.
    /// </summary>
    public List<BegruendungOps> OpsKeys
    {
      get { return _OpsKeys; }
    }

    /// <summary>
    /// Liefert die erlaubten OPS.
    /// </summary>
    public List<OPSAssignment> AllowedOPS
    {
      get { return _AllowedOPS; }
    }
    #endregion

    #region Konstruktor

    /// <summary>
    /// Initialisert den OPS-Suchdialog.
    /// </summary>
    public OpsSearchDialog()
    {
      InitializeComponent();
      OpsSearchChildWindowCatalog ops_ChildWindow = new OpsSearchChildWindowCatalog();
      ops_ChildWindow.IsDiagnosis = false;
      ops_ChildWindow.AllowedOPS = _AllowedOPS;
      ops_ChildWindow.Dock = DockStyle.Fill;
      // OpsChosen is a static event on the catalog type, so the handler is removed again in
      // OpsSearchDialog_FormClosed.
      OpsSearchChildWindowCatalog.OpsChosen += new EventHandler<OpsChosenEventArgs>(OpsSearch_OpsChosen);
      _OpsKeys = new List<BegruendungOps>();


      gbSearch.Controls.Add(ops_ChildWindow);
      gbSelectedOps.Text = SR.OpsSearchDialog_ChosenOps;
      gbRecommendedOps.Text = SR.OpsSearchDialog_RecommendedOps;
      gbSearch.Text = SR.OpsSearchDialog_Search;
      Text = SR.OpsSearchDialog_Caption;
      AcceptButton = null;
    }
    #endregion

    #region ShowDialog

    /// <summary>
    /// Initialisert und zeigt den Dialog an.
    /// </summary>
    /// <param name="owner">Das Fenster, dass den Dialog aufruft.</param>
    /// <param name="existingOpsList">Eine Liste der vorausgewählten Ops-Schlüssel</param>
    /// <returns>DialogResult</returns>
    public DialogResult ShowDialog(IWin32Window owner, IList<BegruendungOps> existingOpsList, IList<BegruendungOps> pflichtOpsList, bool isOtherZusatzFulfilled, List<OPSAssignment> allowedOPS)
    {
      // Hands the allowed list to every catalog window found in gbSearch on each call.
      _AllowedOPS = allowedOPS;
      foreach (Control ctrl in gbSearch.Controls)
      {
        if (ctrl is OpsSearchChildWindowCatalog)
          ((OpsSearchChildWindowCatalog)ctrl).AllowedOPS = _AllowedOPS;
      }
      _IsOtherZusatzFulfilled = isOtherZusatzFulfilled;
      // Both casts need List<BegruendungOps> instances; any other IList implementation throws
      // InvalidCastException, and pflichtOpsList must not be null because Count is read next.
      _PflichtOpsList = (List<BegruendungOps>)pflichtOpsList;
      DialogResult result;

      if (_PflichtOpsList.Count == 0)
      {
        gbRecommendedOps.Visible = false;
      }
      else
      {
        foreach (BegruendungOps ops in _PflichtOpsList)
        {
          liRecommendedOps.Items.Add(ops.Key);
        }
        // Starts the list in red unless the other condition is fulfilled; CheckAddedOps below
        // switches it to black once an existing key is mandatory.
        SetRecommendedStyle(false);
      }

      /*
       * Wenn bereits Ops vorhanden sind, werden diese in der Liste direkt eingetragen.
       */
      if (existingOpsList != null)
      {
        // The caller's list is used directly, not copied, so the clear and refill after OK change
        // that same list.
        _OpsKeys = (List<BegruendungOps>)existingOpsList;
        foreach (BegruendungOps ops in _OpsKeys)
        {
          // A missing localization list or a first entry of None gives an empty side column; only
          // the first localization is shown.
          if (ops.ExpectedLocalizations == null || ops.ExpectedLocalizations[0] == SideLocalization.None)
            lvSelectedOps.Items.Add(new ListViewItem(new string[] { ops.Key, string.Empty }));
          else
            lvSelectedOps.Items.Add(new ListViewItem(new string[] { ops.Key, ops.GetSideLocationAsChar(0).ToString() }));
          // Counts preselected mandatory keys, so that such a key already satisfies the OK check.
          CheckAddedOps(ops.Key);
        }
      }

      result = base.ShowDialog(owner);
      if (result == DialogResult.OK)
      {
        // Every key is rebuilt from the rows: the key comes from column 0, and a non-empty side
        // column passes only its first character, e.g. "L", to AddExpectedLocalization.
        _OpsKeys.Clear();
        BegruendungOps tmpOps = null;
        foreach (ListViewItem lvItem in lvSelectedOps.Items)
        {
          tmpOps = new BegruendungOps();
          tmpOps.Key = lvItem.SubItems[0].Text;
          if (!string.IsNullOrEmpty(lvItem.SubItems[1].Text))
            tmpOps.AddExpectedLocalization(lvItem.SubItems[1].Text[0]);
          _OpsKeys.Add(tmpOps);
        }
      }

      return result;
    }
    #endregion

    #region Events

    #region OnOpsChosen
    void OpsSearch_OpsChosen(object sender, OpsChosenEventArgs e)
    {
      AssignOps(e.OpsKey);
    }
    #endregion

    #region CmsListBox_ItemClicked
    private void CmsListBox_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
      // The menu holds only tsmiDelete, which is matched here by its Name.
      String menuSelection = e.ClickedItem.Name;

      switch (menuSelection)
      {
        case "tsmiDelete":
          if (lvSelectedOps.SelectedItems.Count > 0)
          {
            // MultiSelect is false, so at most one row is selected; the mandatory count is updated
            // from its key before the row is removed.
            CheckRemovedOps(lvSelectedOps.SelectedItems[0].SubItems[0].Text);
            lvSelectedOps.Items.Remove(lvSelectedOps.SelectedItems[0]);
          }
          break;
      }
    }
    #endregion

    #region LvSelectedOps_MouseDown
    private void LvSelectedOps_MouseDown(object sender, MouseEventArgs e)
    {
      if (e.Button == System.Windows.Forms.MouseButtons.Right)
      {
        // A right-click selects the row under the cursor, so delete acts on that row, and it
        // disables delete (menu item 0) over empty space.
        if (lvSelectedOps.GetItemAt(e.Location.X, e.Location.Y) != null)
        {
          cmsListBox.Items[0].Enabled = true;
          lvSelectedOps.GetItemAt(e.Location.X, e.Location.Y).Selected = true;
        }
        else
          cmsListBox.Items[0].Enabled = false;
      }
    }
    #endregion

    #region OpsSearchDialog_FormClosed
    /// <summary>
    /// OpsSearch_OpsChosen Event wird entfernt.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OpsSearchDialog_FormClosed(object sender, FormClosedEventArgs e)
    {
      OpsSearchChildWindowCatalog.OpsChosen -= new EventHandler<OpsChosenEventArgs>(OpsSearch_OpsChosen);
    }
    #endregion

    #region OnOkButtonClick
    protected override void OnOkButtonClick(CancelEventArgs e)
    {
      // OK is cancelled only when mandatory keys exist, the other condition is not fulfilled and
      // none of those keys is in the list; Cancel is set before the base call so the base sees it.
      if (_PflichtOpsList.Count != 0 && !_IsOtherZusatzFulfilled)
      {
        if (_PflichtItemCount == 0)
        {
          MessageDialog.Show(this, SR.OpsSearchDialog_MissingMandatoryOps);
          e.Cancel = true;
        }
      }

      base.OnOkButtonClick(e);
    }
    #endregion

    #region DoubleClickRecommendedOps
    private void LiRecommendedOps_DoubleClick(object sender, EventArgs e)
    {
      // The list items are the Key strings added in ShowDialog, so ToString gives the key back.
      if (liRecommendedOps.SelectedItems.Count > 0)
        AssignOps(liRecommendedOps.SelectedItems[0].ToString());
    }
    #endregion

    #endregion

    #region Methoden
    private void AssignOps(string opsKey)
    {
      List<SideLocalization> expectedSideLocalization = null;
      bool roiFound = false;

      // Takes the expected localizations of the first mandatory entry with this key that has any;
      // for a key that isn't mandatory the list stays null and the side dialog allows a free
      // choice.
      foreach (BegruendungOps ops in _PflichtOpsList)
      {
        if (ops.Key.Equals(opsKey) && ops.ExpectedLocalizations != null)
        {
          expectedSideLocalization = new List<SideLocalization>();
          expectedSideLocalization.AddRange(ops.ExpectedLocalizations);
          break;
        }
      }

      /*
       * Suche, ob die Ops bereits in der Liste vorhanden ist.
       */
      foreach (ListViewItem item in lvSelectedOps.Items)
      {
        if (item.SubItems[0].Text.Equals(opsKey))
        {
          roiFound = true;
          break;
        }
      }

      // Each key may appear only once; a second attempt just shows a message.
      if (!roiFound)
      {
        using (OpsSearchLocalisationDialog dialog = new OpsSearchLocalisationDialog())
        {
          if (dialog.ShowDialog(this, expectedSideLocalization) == DialogResult.OK)
          {
            // The side column stores the first letter of the enum name, e.g. Left gives "L" and
            // BothSides gives "B"; None leaves the column empty.
            if (dialog.SideLocalization != SideLocalization.None)
            { lvSelectedOps.Items.Add(new ListViewItem(new string[] { opsKey, Enum.GetName(typeof(SideLocalization), dialog.SideLocalization)[0].ToString() })); }
            else
            {
              lvSelectedOps.Items.Add(new ListViewItem(new string[] { opsKey, string.Empty }));
            }

            // Counts the key if it is mandatory and recolours the list.
            CheckAddedOps(opsKey);
          }
          else
          {
            // Cancelling the side dialog adds nothing; a message is shown only when a side was
            // required.
            if (expectedSideLocalization != null)
              if (expectedSideLocalization[0] != SideLocalization.None)
                MessageDialog.Show(this, SR.OpsSearchDialog_SideExpected);
          }
        }
      }
      else
        MessageDialog.Show(this, SR.OpsSearchDialog_OpsAlreadyChosen);

    }

    private void CheckAddedOps(string ops)
    {
      if (IsPflichtOps(ops))
        _PflichtItemCount++;

      // Black is set when the count reaches 1, i.e. with the first mandatory key; further keys
      // keep it black.
      if (_PflichtItemCount == 1)
        SetRecommendedStyle(true);
    }

    private void CheckRemovedOps(string ops)
    {
      // Example: two mandatory keys give a count of 2; removing one leaves 1 and black text, and
      // removing the second reaches 0 and red text unless the other condition is fulfilled.
      if (IsPflichtOps(ops))
        _PflichtItemCount--;


      if (_PflichtItemCount == 0)
        SetRecommendedStyle(false);
    }

    private bool IsPflichtOps(string ops)
    {
      foreach (BegruendungOps tmpOps in _PflichtOpsList)
      {
        // Matches by exact, case-sensitive string equality on Key.
        if (tmpOps.Key.Equals(ops))
          return true;
      }
      return false;
    }

    private void SetRecommendedStyle(bool hasPflicht)
    {
      // With no mandatory key and the other condition fulfilled, the colour is left unchanged.
      if (hasPflicht)
        lvSelectedOps.ForeColor = System.Drawing.Color.Black;
      else
        if (!_IsOtherZusatzFulfilled)
        lvSelectedOps.ForeColor = System.Drawing.Color.Red;
    }

    private void OpsSearchDialog_Load(object sender, EventArgs e)
    {
      // The first child of gbSearch is the catalog window added in the constructor, so focus
      // starts in the search.
      if (this.gbSearch.HasChildren)
        this.ActiveControl = gbSearch.Controls[0];
    }
    #endregion
  }
}

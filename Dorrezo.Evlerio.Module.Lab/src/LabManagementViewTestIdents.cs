/*
 * Shows lab test idents in an Infragistics grid and lets the user give each one a sort number and
 * toggle five boolean markers. The settings are stored in a property container under
 * System/LabManagement/. InitializeControls loads the idents for the selected cost center, and
 * FillGrid applies the stored settings to them and binds a DataTable to the grid. The stored
 * settings are a newline-separated "TestIdents" list of padded number plus short name, and five
 * '#'-separated lists of short names. The cell and check handlers copy each edit to every row
 * sharing that short name, using _ChangedByPrg so their own writes don't re-enter them.
 * SaveTestIdents, bound to the save command in OnShowUI, writes the grid back in the same formats,
 * and _Changed plus the user's LaborManagement right decide whether saving is enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Lab;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Beo.Lab;

namespace Dorrezo.Evlerio.Module.Lab
{
  /// <summary>
  /// Sub view for ordering and marking the lab test idents
  /// </summary>
  [ToolboxItem( false )]
  public class LabManagementViewTestIdents : SubView
  {
    #region Fields

    /// <summary>
    /// Supplies the SaveLab and CloseLab handlers that InitUICommands and OnShowUI attach to the
    /// commands.
    /// </summary>
    private LabManagementDocument _Document;
    private ApplicationCommand _SaveCommand;
    private ApplicationCommand _CancelCommand;
    /// <summary>
    /// Holds the most recently created check-state delegate, which GridInitializeLayout detaches
    /// from an editor before attaching a fresh one.
    /// </summary>
    private CheckEditor.AfterCheckStateChangedHandler _CheckHandler;

    private IUIService _UIService = ServiceManager.GetService<IUIService>();
    private IUserManagementService _UmService = ServiceManager.GetService<IUserManagementService>();

    private GroupBox groupBox1;
    private UltraGrid ugData;

    /// <summary>
    /// Test idents for the selected cost center; null until InitializeControls has run.
    /// </summary>
    List<TestIdent> _Data;
    /// <summary>
    /// Set by user edits and cleared after loading or saving; it decides whether the save command
    /// is enabled.
    /// </summary>
    bool _Changed;
    /// <summary>
    /// True while this code writes cells itself, so the update and check handlers skip those writes
    /// instead of reacting to them again.
    /// </summary>
    bool _ChangedByPrg;

    #endregion

    #region Constructor

    /// <summary>
    /// Only builds the controls and hooks the commands; InitializeControls must be called
    /// afterwards to load and show data.
    /// </summary>
    public LabManagementViewTestIdents(LabManagementDocument pDoc)
    {
      InitializeComponent();

      _Document = pDoc;

      InitUICommands();
    }

    #endregion

    #region Methods

    /// <summary>
    /// Enables / disables UI commands
    /// </summary>
    private void EnableDisableCommands()
    {
      // Without the right both commands are disabled; with it, cancel is always available and save
      // only once something has changed.
      if (World.Instance.CurrentUser.Rights.LaborManagement)
      {
        _SaveCommand.Enabled = _Changed;
        _CancelCommand.Enabled = true;
      }
      else
      {
        _SaveCommand.Enabled = false;
        _CancelCommand.Enabled = false;
      }
    }

    /// <summary>
    /// Initializes the Grid by providing a datasource.
    /// </summary>
    private void FillGrid()
    {
      SetWaitCursor(true);
      try
      {

      #region Daten holen und anzeigen

      DataSet ds = new DataSet("List");

      DataTable dt = new DataTable("TestIdents");

      // The hidden "container" column carries the TestIdent object itself, so the save and query
      // methods can map a grid row back to its ident.
      dt.Columns.Add("container", typeof(TestIdent));
      dt.Columns.Add("number", typeof(Int64));
      dt.Columns.Add("short", typeof(string));
      dt.Columns.Add("description", typeof(string));
      dt.Columns.Add("IsAMTSKreatinin", typeof(bool));
      dt.Columns.Add("IsDMPKreatinin", typeof(bool));
      dt.Columns.Add("IsDMPHBA1", typeof(bool));
      dt.Columns.Add("IsDMPGFR", typeof(bool));
      dt.Columns.Add("IsDMPLDL", typeof(bool));


      // If nothing has been loaded, an empty table with all columns is still bound.
      if (_Data != null)
      {
        IPropertyContainer _PropertyContainer =
          AppRuntime.PropertyService.GetPropertyContainer(0,
          UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath("System/LabManagement/")),
          false);

        // A missing settings container aborts the fill; the finally block still restores the
        // cursor.
        if (_PropertyContainer == null)
        {
          throw new ArgumentNullException("property container");
        }

        string list = _PropertyContainer.GetString(UncPathHelper.ExtractKey("TestIdents"),
         string.Empty);

        string[] testIdentArray;           
        int i;

        // Each line starts with the sort number padded to the width of HighestNumberFormatted,
        // followed by the short name; if that width were six, "000012GLU" would give 12 for GLU. A
        // line shorter than that width, or with a non-numeric prefix, throws.
        if (!string.IsNullOrEmpty(list))
        {
            testIdentArray = list.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string ti in testIdentArray)
            {
                long sortNumber = long.Parse(ti.Substring(0, TestIdent.HighestNumberFormatted.Length));
                // Every ident with that short name gets the same number, so duplicates share one
                // sort position.
                foreach (TestIdent it in _Data.FindAll(t => t.Short.Equals(
                  ti.Substring(TestIdent.HighestNumberFormatted.Length))))
                    it.SortOrder = sortNumber;
            }
        }

        // Each marker list is short names joined by '#', e.g. "GLU#HBA1C" sets the flag on all
        // idents named GLU or HBA1C. Flags are only ever set to true here, never cleared.
        list = _PropertyContainer.GetString(UncPathHelper.ExtractKey("TestIdentsAMTSKrea"),
         string.Empty);

        if (!string.IsNullOrEmpty(list))
        {
            testIdentArray = list.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries);
            for (i = 0; i < testIdentArray.Length; i++)
                foreach (TestIdent it in _Data.FindAll(t => t.Short.Equals(testIdentArray[i])))
                    it.IsAMTSKreatinin = true;
        }

        list = _PropertyContainer.GetString(UncPathHelper.ExtractKey("TestIdentsDMPKrea"),
         string.Empty);

        if (!string.IsNullOrEmpty(list))
        {
            testIdentArray = list.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries);
            for (i = 0; i < testIdentArray.Length; i++)
                foreach (TestIdent it in _Data.FindAll(t => t.Short.Equals(testIdentArray[i])))
                    it.IsDMPKreatinin = true;
        }

        list = _PropertyContainer.GetString(UncPathHelper.ExtractKey("TestIdentsDMPHBA1"),
         string.Empty);

        if (!string.IsNullOrEmpty(list))
        {
            testIdentArray = list.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries);
            for (i = 0; i < testIdentArray.Length; i++)
                foreach (TestIdent it in _Data.FindAll(t => t.Short.Equals(testIdentArray[i])))
                    it.IsDMPHBA1 = true;
        }

        list = _PropertyContainer.GetString(UncPathHelper.ExtractKey("TestIdentsDMPGFR"),
         string.Empty);

        if (!string.IsNullOrEmpty(list))
        {
            testIdentArray = list.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries);
            for (i = 0; i < testIdentArray.Length; i++)
                foreach (TestIdent it in _Data.FindAll(t => t.Short.Equals(testIdentArray[i])))
                    it.IsDMPGFR = true;
        }

        list = _PropertyContainer.GetString(UncPathHelper.ExtractKey("TestIdentsDMPLDL"),
         string.Empty);

        if (!string.IsNullOrEmpty(list))
        {
            testIdentArray = list.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries);
            for (i = 0; i < testIdentArray.Length; i++)
                foreach (TestIdent it in _Data.FindAll(t => t.Short.Equals(testIdentArray[i])))
                    it.IsDMPLDL = true;
        }

        // Puts _Data in the order TestIdentComparer defines before rows are added.
        _Data.Sort(new TestIdent.TestIdentComparer());
        foreach (TestIdent it in _Data)
        {
            // Idents without a stored number get HighestNumber; SaveTestIdents writes only numbers
            // below it, so these stay unlisted until the user numbers them.
            if (it.SortOrder == 0)
                it.SortOrder = TestIdent.HighestNumber;

            DataRow dr = dt.NewRow();

            dr["container"] = it;
            dr["number"] = it.SortOrder;
            dr["short"] = it.Short;
            dr["description"] = it.Description;
            dr["IsAMTSKreatinin"] = it.IsAMTSKreatinin;
            dr["IsDMPKreatinin"] = it.IsDMPKreatinin;
            dr["IsDMPHBA1"] = it.IsDMPHBA1;
            dr["IsDMPGFR"] = it.IsDMPGFR;
            dr["IsDMPLDL"] = it.IsDMPLDL;

            dt.Rows.Add(dr);
        }
      }

      ds.Tables.Add(dt);

      // The caption shows the count, e.g. 12 idents give the title plus " (12)", while zero gives
      // the bare title.
      if (Document != null)
      {
        Document.ChildWindow.ChangeSubViewCaption(Key, SR.LabManagementTestIdentTitle +
          ( _Data.Count > 0 ? " (" + _Data.Count.ToString() + ")" : string.Empty ) );
      }

      ugData.DataSource = ds;

      // Selects and activates the first row so the grid opens with a current row.
      if (ugData.Rows.Count > 0)
      {
         ugData.Rows[0].Selected = true;
         ugData.ActiveRow = ugData.Rows[0];
      }
      
      // The grid now matches the stored settings, so nothing counts as changed yet.
      _Changed = false;

      #endregion
      }
      finally
      {
        SetWaitCursor(false);
      }
    }

    /// <summary>
    /// Returns the ident of each row whose boolean column key shows true, read from the cell text.
    /// </summary>
    internal List<TestIdent> getMarkedEntries(string key)
    {
      List<TestIdent> testIdentList = new List<TestIdent>();

      foreach (UltraGridRow row in ugData.Rows)
      {
        if (Convert.ToBoolean(row.Cells[key].Text))
        {
          testIdentList.Add((TestIdent)row.Cells["container"].Value);
        }
      }

      return testIdentList;
    }

    /// <summary>
    /// Builds the '#'-joined list of short names that FillGrid reads back for one marker column.
    /// </summary>
    internal string getMarkedEntriesAsString(string key)
    {
      List<TestIdent> testIdentList = new List<TestIdent>();

      foreach (UltraGridRow row in ugData.Rows)
      {
        if (Convert.ToBoolean(row.Cells[key].Text))
          testIdentList.Add((TestIdent)row.Cells["container"].Value);
      }

      string markedKeys;

      markedKeys = string.Empty;
      foreach (TestIdent 
          test in testIdentList)
      {
        // Wrapping both sides in '#' makes this a whole-name match: with "GLU#HB", short "HB" is
        // found in "#GLU#HB#" and skipped, while "H" is not found and would be added.
        if (! ("#" + markedKeys + "#").Contains("#" + test.Short + "#"))
        {
          if (markedKeys.Length > 0)
            markedKeys += "#";
          markedKeys += test.Short;
        }
      }

      return markedKeys;
    }

    /// <summary>
    /// Stops at the first row whose column key shows true.
    /// </summary>
    internal bool hasMarkedEntries(string key)
    {
      bool hasMarkedEntries = false;

      foreach (UltraGridRow row in ugData.Rows)
        if (Convert.ToBoolean(row.Cells[key].Text))
        {
          hasMarkedEntries = true;
          break;
        }

      return hasMarkedEntries;
    }

    /// <summary>
    /// Loads the test idents and fills the grid.
    /// </summary>
    public void InitializeControls()
    {
      SuspendLayout();
      try
      {
      AutoScroll = true; // this is essential for viewing large contents
      // Unbinds the grid before the reload so the old table is not shown while new data is
      // fetched.
      ugData.DataSource = null;

      // The lab service is disposed as soon as the idents are loaded.
      using (Dorrezo.Evlerio.Services.Legacy.Contract.Lab.ILabService service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Lab.ILabService>())
      {
         _Data = service.LoadAllTestIdents(_UmService.GetSelectedCostCenter().ID);
      }
      FillGrid();
      }
      finally
      {
        ResumeLayout();
      }
    }

    /// <summary>
    /// Hooks up UI commands
    /// </summary>
    private void InitUICommands()
    {
      // These first handlers point at the document; OnShowUI later replaces the save handler with
      // SaveTestIdents.
      _SaveCommand = _UIService["Patient.RootData.Save"];
      _SaveCommand.CommandHandler = new CommandEventHandler(_Document.SaveLab);

      _CancelCommand = _UIService["Patient.RootData.Cancel"];
      _CancelCommand.CommandHandler = new CommandEventHandler(_Document.CloseLab);
    }

    /// <summary>
    /// Refreshes this view.
    /// </summary>
    public override void Refresh()
    {
      // Re-evaluates the commands on every refresh, since _Changed or the user's rights may
      // differ.
      base.Refresh();

      EnableDisableCommands();
    }

    internal void SaveTestIdents(object sender, CommandEventArgs e)
    {
      List<TestIdent> testIdentList = new List<TestIdent>();

      foreach (UltraGridRow row in ugData.Rows)
      {
        TestIdent test = (TestIdent)row.Cells["container"].Value;
        long testSortOrder = 0;

        // A value that fails to parse leaves 0, so that row is skipped like any row numbered 0 or
        // below.
        long.TryParse(row.Cells["number"].Value.ToString(), out testSortOrder);
        if (testSortOrder > 0)
        {
          // The edited number is written into the TestIdent object itself before sorting.
          test.SortOrder = testSortOrder;
          testIdentList.Add(test);
        }
      }

      testIdentList.Sort(new TestIdent.TestIdentComparer());

      string testIdents;

      testIdents = string.Empty;
      foreach (TestIdent test in testIdentList)
      {
        // Numbers at or above HighestNumber are left out, so idents still carrying the placeholder
        // from FillGrid are not stored.
        if (test.SortOrder < TestIdent.HighestNumber)
        {
          if (testIdents.Length > 0)
            testIdents += Environment.NewLine;
          // FillGrid splits each line at the width of HighestNumberFormatted, so
          // SortOrderFormatted must have exactly that width for the round trip to work.
          testIdents += test.SortOrderFormatted + test.Short;
        }
      }

      string testIdentsAMTSKrea = getMarkedEntriesAsString("IsAMTSKreatinin");
      string testIdentsDMPKrea = getMarkedEntriesAsString("IsDMPKreatinin");
      string testIdentsDMPHBA1 = getMarkedEntriesAsString("IsDMPHBA1");
      string testIdentsDMPGFR = getMarkedEntriesAsString("IsDMPGFR");
      string testIdentsDMPLDL = getMarkedEntriesAsString("IsDMPLDL");

      // Same container path that FillGrid reads from.
      IPropertyContainer _PropertyContainer =
        AppRuntime.PropertyService.GetPropertyContainer(0,
        UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath("System/LabManagement/")),
        false);

      if (_PropertyContainer == null)
      {
        throw new ArgumentNullException("property container");
      }
      // All six keys are overwritten, even with empty strings, which clears a marker list when
      // nothing is ticked.
      _PropertyContainer.SetProperty(
        UncPathHelper.ExtractKey("TestIdents"), testIdents);
      _PropertyContainer.SetProperty(
        UncPathHelper.ExtractKey("TestIdentsAMTSKrea"), testIdentsAMTSKrea);
      _PropertyContainer.SetProperty(
        UncPathHelper.ExtractKey("TestIdentsDMPKrea"), testIdentsDMPKrea);
      _PropertyContainer.SetProperty(
        UncPathHelper.ExtractKey("TestIdentsDMPHBA1"), testIdentsDMPHBA1);
      _PropertyContainer.SetProperty(
        UncPathHelper.ExtractKey("TestIdentsDMPGFR"), testIdentsDMPGFR);
      _PropertyContainer.SetProperty(
        UncPathHelper.ExtractKey("TestIdentsDMPLDL"), testIdentsDMPLDL);

      // The six values are persisted together in one save call.
      AppRuntime.PropertyService.SaveProperties(_PropertyContainer);

      // After saving, nothing is pending, so save is disabled again.
      _Changed = false;
      EnableDisableCommands();
    }

    /// <summary>
    /// Sets both the view's Cursor and UseWaitCursor so the wait cursor also shows over child
    /// controls.
    /// </summary>
    internal void SetWaitCursor(bool set)
    {
      if (set)
      {
        Cursor = Cursors.WaitCursor;
        UseWaitCursor = true;
      }
      else
      {
        Cursor = Cursors.Default;
        UseWaitCursor = false;
      }
    }

    protected override void OnClosing(FormClosingEventArgs e)
    {
      base.OnClosing(e);
    }

    protected override void OnShowUI(EventArgs e)
    {
      base.OnShowUI(e);

      // Each time the view is shown, the shared save command is pointed at SaveTestIdents, and
      // both commands are bound to the ribbon buttons.
      _SaveCommand.CommandHandler = new CommandEventHandler(SaveTestIdents);
      _UIService.BindCommand("ribbon.save", _SaveCommand.Name);
      _CancelCommand.CommandHandler = new CommandEventHandler(_Document.CloseLab);
      _UIService.BindCommand("ribbon.cancel", _CancelCommand.Name);

      EnableDisableCommands();
    }

    protected override void OnHideUI(EventArgs e)
    {
      base.OnHideUI(e);

      // Disables and unlinks the ribbon buttons so they no longer act on this view once it is
      // hidden.
      _UIService.GetButton("ribbon.save").Enabled = false;
      _UIService.GetButton("ribbon.save").LinkedCommand = null;
      _UIService.GetButton("ribbon.cancel").Enabled = false;
      _UIService.GetButton("ribbon.cancel").LinkedCommand = null;
    }

    #endregion

    #region Event Handler

    private void Check_AfterCheckStateChanged(object sender, System.EventArgs e)
    {
      // Only user clicks count; the writes in the loop below re-enter here with _ChangedByPrg set.
      if (! _ChangedByPrg)
      {
        _Changed = true;

        EnableDisableCommands();

        CheckEditor ceCell = sender as CheckEditor;

        if (ceCell != null)
        {
          // The editor's UI element leads to the edited cell, which gives both the row's ident and
          // the column key to copy.
          CellUIElement cue = ceCell.ElementBeingEdited.OwnerContext as CellUIElement;

          if (cue != null)
          {
            TestIdent ti = cue.Row.Cells["container"].Value as TestIdent;

            if (ti != null)
            {
              // Copies the new check state into that column for every row with the same short
              // name, including the edited row. The comparison here is case-sensitive.
              _ChangedByPrg = true;
              foreach (UltraGridRow row in ugData.Rows)
              {
                TestIdent rowTI = row.Cells["container"].Value as TestIdent;

                if (rowTI != null && rowTI.Short.Equals(ti.Short))
                {
                  row.Cells[cue.Cell.Column.Key].Value =
                    ( ceCell.CheckState == CheckState.Checked );
                }
              }
              _ChangedByPrg = false;
            }
          }
        }
      }
    }

    private void GridInitializeLayout(object sender,
     InitializeLayoutEventArgs e)
    {
      try
      {
        e.Layout.Override.AllowUpdate = DefaultableBoolean.True;
        e.Layout.Override.AllowRowSummaries =
            Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
        e.Layout.Override.ExpansionIndicator =
            Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnExpand;
        e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
        e.Layout.Override.MergedCellStyle = MergedCellStyle.Always;
        e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
        e.Layout.Override.RowSizingAutoMaxLines = 3;
        e.Layout.Override.RowSizing = RowSizing.AutoFree;
        e.Layout.Override.RowAlternateAppearance.BackColor =
            Color.FromArgb(222, 231, 245);
        e.Layout.Override.SelectTypeCell = SelectType.Single;
        e.Layout.Override.SelectTypeRow = SelectType.Single;

        e.Layout.AutoFitStyle = AutoFitStyle.None;

        e.Layout.Bands[0].Override.RowSelectors =
            Infragistics.Win.DefaultableBoolean.False;

        // Footer text: 1 ident gives "1 " plus the singular text, 0 or several give the count plus
        // the plural, and no data gives the no-idents text.
        e.Layout.Bands[0].SummaryFooterCaption =
            ( _Data != null ?
              ( _Data.Count != 1 ? _Data.Count + " " + SR.LabManagementViewTestIdents_TestIdents :
                                  "1 " + SR.LabManagementViewTestIdents_TestIdent ) :
                                 SR.LabManagementViewTestIdents_NoTestIdents );
        e.Layout.Bands[0].Columns["container"].Hidden = true;
        e.Layout.Bands[0].Columns["number"].Header.Caption =
          SR.LabManagementViewTestIdents_SortNo;
        e.Layout.Bands[0].Columns["short"].Header.Caption =
          SR.LabManagementViewTestIdents_Short;
        e.Layout.Bands[0].Columns["description"].Header.Caption =
          SR.LabManagementViewTestIdents_Description;
        e.Layout.Bands[0].Columns["IsAMTSKreatinin"].Header.Caption =
          SR.LabManagementViewTestIdents_AMTSKrea;
        e.Layout.Bands[0].Columns["IsDMPKreatinin"].Header.Caption =
          SR.LabManagementViewTestIdents_DMPKrea;
        e.Layout.Bands[0].Columns["IsDMPHBA1"].Header.Caption =
          SR.LabManagementViewTestIdents_DMPHBA1;
        e.Layout.Bands[0].Columns["IsDMPGFR"].Header.Caption =
          SR.LabManagementViewTestIdents_DMPGFR;
        e.Layout.Bands[0].Columns["IsDMPLDL"].Header.Caption =
          SR.LabManagementViewTestIdents_DMPLDL;

        e.Layout.Bands[0].Columns["number"].MinWidth = 50;
        e.Layout.Bands[0].Columns["number"].MaxWidth = 50;
        e.Layout.Bands[0].Columns["number"].CellAppearance.
            TextHAlign = HAlign.Right;

        // Every column is first made read-only; the number and the five marker columns are then
        // re-opened for editing below.
        foreach (UltraGridColumn gridColumn in e.Layout.Bands[0].Columns)
        {
          gridColumn.PerformAutoResize(PerformAutoSizeType.VisibleRows);
          if (gridColumn.Key != "number")
            gridColumn.CellActivation = Activation.NoEdit;
        }

        e.Layout.Bands[0].Columns["number"].CellClickAction =
            CellClickAction.Edit;
        e.Layout.Bands[0].Columns["number"].CellActivation =
            Activation.AllowEdit;

        foreach (string key in new string[] {"IsAMTSKreatinin",
                                             "IsDMPKreatinin",
                                             "IsDMPHBA1",
                                             "IsDMPGFR",
                                             "IsDMPLDL"} )
        {
          e.Layout.Bands[0].Columns[key].CellClickAction =
              CellClickAction.Edit;
          e.Layout.Bands[0].Columns[key].CellActivation =
              Activation.AllowEdit;

          // The bound bool columns are expected to use a CheckEditor; each gets a fresh handler
          // and centred checkboxes.
          CheckEditor ce = e.Layout.Bands[0].Columns[key].Editor as CheckEditor;

          ce.AfterCheckStateChanged -= _CheckHandler;
          _CheckHandler = new CheckEditor.AfterCheckStateChangedHandler(Check_AfterCheckStateChanged);
          ce.AfterCheckStateChanged += _CheckHandler;
          ce.CheckAlign = ContentAlignment.MiddleCenter;
        }

        // Default view order is number, then short name, both ascending.
        e.Layout.Bands[0].SortedColumns.Clear();
        e.Layout.Bands[0].SortedColumns.Add("number", false);
        e.Layout.Bands[0].SortedColumns.Add("short", false);

        e.Layout.AutoFitStyle = AutoFitStyle.None;
      }
      catch (Exception ex)
      {
        // A failure is only traced, so the layout may stay partly applied.
        Trace.WriteLine(ex.Message);
      }
    }

    private void GridResize(object sender, EventArgs e)
    {
    }

    private void ugData_MouseDown(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Right)
      {
        // A right-click selects and activates the row under the pointer, as a left click would.
        UltraGridRow row = GridHelper.GetRowAtPoint(ugData, e.Location);

        if (row != null)
        {
          row.Selected = true;
          ugData.ActiveRow = row;
        }
      }
    }

    private void ugData_CellDataError(object sender,
     Infragistics.Win.UltraWinGrid.CellDataErrorEventArgs e)
    {
      // Suppresses the grid's own error dialog, keeps the cell in edit mode and shows a message
      // asking for a whole number from 1 to 999999.
      e.RaiseErrorEvent = false;
      e.StayInEditMode = true;

      MessageDialog.ShowError("Bitte geben Sie einen ganzzahligen Wert zwischen 1 und 999999 ein");
    }

    private void ugData_BeforeCellUpdate(object sender,
     Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
    {
      if (! _ChangedByPrg)
      {
        if (e.Cell.Column.Key.Equals("number"))
        {
          bool cancel = false;
          long newNumber = 0;

          // E.g. "42" is accepted and marks the view changed, while "0", "1000000" or "abc" show
          // the message and cancel the edit.
          if (long.TryParse(e.NewValue.ToString(), out newNumber))
          {
            if (newNumber < 1 || newNumber > 999999)
              cancel = true;
          }
          else
            cancel = true;

          if (cancel)
          {
            MessageDialog.ShowError("Bitte geben Sie einen ganzzahligen Wert zwischen 1 und 999999 ein");
            e.Cancel = true;
          }
          else
          {
            _Changed = true;
            EnableDisableCommands();
          }
        }
      }
    }

    private void ugData_AfterCellUpdate(object sender,
     Infragistics.Win.UltraWinGrid.CellEventArgs e)
    {
      if (! _ChangedByPrg)
      {
        if (e.Cell.Column.Key.Equals("number"))
        {
          // Copies the accepted number to every other row whose short name matches, ignoring case,
          // so "glu" and "GLU" share one sort number.
          long sortNumber = long.Parse(e.Cell.Value.ToString());
          string testIdent = e.Cell.Row.Cells["short"].Value.ToString();

          _ChangedByPrg = true;
          foreach (UltraGridRow row in ugData.Rows)
          {
            // A failure on one row is ignored so the remaining rows are still updated.
            try
            {
              if (row.Index != e.Cell.Row.Index &&
                  row.Cells["short"].Value.ToString().Equals(
                      testIdent, StringComparison.InvariantCultureIgnoreCase))
                row.Cells["number"].Value = sortNumber;
            }
            catch { }
          }
          // Cleared only after all copies, so the writes above did not trigger this handler again.
          _ChangedByPrg = false;
        }
      }
    }

    #endregion

    #region Code from Designer

    private IContainer components;

    protected override void Dispose(bool disposing)
    {
      if( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Designer layout: a group box fills the view and holds the docked grid, and all grid event
    /// handlers are wired here.
    /// </summary>
    private void InitializeComponent()
    {
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ugData)).BeginInit();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.ugData);
      this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBox1.Location = new System.Drawing.Point(0, 0);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(838, 547);
      this.groupBox1.TabIndex = 14;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Reihenfolge der Test-Idents";
      // 
      // ugData
      // 
      this.ugData.DisplayLayout.MaxColScrollRegions = 1;
      this.ugData.DisplayLayout.MaxRowScrollRegions = 1;
      this.ugData.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
      this.ugData.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ugData.Location = new System.Drawing.Point(3, 16);
      this.ugData.Name = "ugData";
      this.ugData.Size = new System.Drawing.Size(832, 528);
      this.ugData.TabIndex = 15;
      this.ugData.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugData_AfterCellUpdate);
      this.ugData.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridInitializeLayout);
      this.ugData.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ugData_BeforeCellUpdate);
      this.ugData.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.ugData_CellDataError);
      this.ugData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugData_MouseDown);
      this.ugData.Resize += new System.EventHandler(this.GridResize);
      // 
      // LabManagementViewTestIdents
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.groupBox1);
      this.Name = "LabManagementViewTestIdents";
      this.Size = new System.Drawing.Size(838, 547);
      this.groupBox1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
  }
}

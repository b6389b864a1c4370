using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Dorrezo.Common;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract;
using Dorrezo.Evlerio.Client.Services;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using System.Text.RegularExpressions;
using System.Threading;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.Medication.TakingPlan.MarcumarPlan
{
   /// <summary>
   /// UI class for Marcumar plan.
   /// </summary>
   [System.ComponentModel.ToolboxItem(false)]
   public partial class MarcumarPlanView : SubView
   {
      #region Private members

      /// <summary>
      /// maximum value for daily advice.
      /// </summary>
      private const double _MaxValue = 8;

      /// <summary>
      /// Regex pattern to verify the daily advice input of a user.
      /// </summary>
      private Regex _DailyAdviceRegex = new Regex(@"^([1-9]{1}\d{0,2}[\/]\d+)$|^(\d+|\d{1,3}([\,\.]\d{1,2}){0,1})$");

      /// <summary>
      /// Regex pattern to verify the INR/Quick input.
      /// </summary>
      private Regex _IsWholeNumberRegex = new Regex(@"^(\d{0,5})$|^(\d+[,./]0)$");

      /// <summary>
      /// Presenter instance.
      /// </summary>
      MarcumarPlanPresenter _Presenter = null;

      /// <summary>
      /// Save command defintion.
      /// </summary>
      private ApplicationCommand _SaveCommand = null;

      /// <summary>
      /// Delete command definition.
      /// </summary>
      private ApplicationCommand _DeleteCommand = null;

      /// <summary>
      /// UI service instance.
      /// </summary>
      private IUIService _UIService = null;

      /// <summary>
      /// changed state.
      /// </summary>
      private bool _Changed = false;

      /// <summary>
      /// boolean flag if a new plan is loaded at this moment.
      /// </summary>
      private bool _Initializing = false;

      /// <summary>
      /// Holds a list of timers.
      /// </summary>
      private SortedList<int,System.Threading.Timer> _TimerList = new SortedList<int,System.Threading.Timer>();

      #endregion Private members

      #region Construction

      /// <summary>
      /// Constructor.
      /// </summary>
      public MarcumarPlanView()
      {
         // Build the controls first; the time-range combo and date editors used below exist only
         // after this call.
         InitializeComponent();

         _Presenter = new MarcumarPlanPresenter(this);

         // While set, the combo handler below does not write the month count back to the
         // presenter, so opening the view never changes the stored setting.
         _Initializing = true;

         // Stored values outside 1 to 24 months fall back to 24, so a stored value of 36 or more
         // is never preselected even though the combo offers it.
         int defaultMonths = _Presenter.GetNumberOfMonths();
         if (defaultMonths <= 0 || defaultMonths > 24)
         {
            defaultMonths = 24;
         }
         foreach (ValueListItem item in cmbTimeRange.Items)
         {
            if (item.DataValue.Equals(defaultMonths))
            {
               cmbTimeRange.SelectedItem = item;
               break;
            }
         }
         // Run the combo handler directly to fill the start and end dates and pass them to the
         // presenter before any data is loaded.
         this.cmbTimeRange_SelectionChangeCommitted(null, null);

         _Initializing = false;
      }

      #endregion Construction

      #region UI command handling

      /// <summary>
      /// Adding a new Plan.
      /// </summary>
      public void Add()
      {
         // Does nothing when the last row is already empty.
         AddNewRow(true);
      }

      /// <summary>
      /// State of this plan.
      /// </summary>
      public bool Changed
      {
         get
         {
            return _Changed;
         }

         // Enables the Save command to match, so this may only be set after OnShowUI has assigned
         // _SaveCommand.
         set
         {
            _Changed = value;
            _SaveCommand.Enabled = _Changed;
         }
      }

      /// <summary>
      /// Delete Marcumar plan entry.
      /// </summary>
      public void Delete()
      {
         // ActiveRow is checked first, so the question is only asked when a row is selected.
         if (ugData.ActiveRow != null && MessageDialog.YesNo(this, SR.MarcumarPlan_DeleteQuestion) == DialogResult.Yes)
         {
            object o = ugData.ActiveRow.Cells["ContainerColumn"].Value;
            global::Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.MarcumarPlan p = o as global::Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.MarcumarPlan;
            // Only plans already stored (Id above zero) are flagged. The flag leaves the object
            // in the grid and the next save removes it from the database. Rows not yet stored are
            // removed from the grid.
            if (p != null && p.Id > 0)
            {
               p.Deleted = true; // mark the plan class as deleted, so it will be deleted from the DB in the next save operation...
            }
            else
            {
               UltraDataRow dataRow = ugData.ActiveRow.ListObject as UltraDataRow;
               if (dataRow != null)
               {
                  marcumarPlanDataSource.Rows.Remove(dataRow);
               }
            }

            this.Changed = true;
            // The refresh handler first calls OnSave(false) and then reloads the patient's plans.
            this.RefreshCommandEventHandler(null, null);
         }
      }

      /// <summary>
      /// Saves the marcumar plan with its containing Taking Plans.
      /// </summary>
      /// <returns></returns>
      public global::Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.MarcumarPlanContainer Get()
      {
         global::Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.MarcumarPlanContainer c = new global::Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.MarcumarPlanContainer();
         c.CostCenterId = _Presenter.Container.CostCenterId;
         c.PatientId = _Presenter.Container.PatientId;

         List<global::Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.MarcumarPlan> allPlans = new List<global::Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.MarcumarPlan>();
         // Rows hidden by the date filter are still in ugData.Rows, so they are included in the
         // container.
         for (int i = 0; i < ugData.Rows.Count; ++i)
         {
            global::Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.MarcumarPlan p = CreatePlanFromRow(i);
            // Rows that turn into an empty plan, such as the trailing input row, are not added.
            if (p != null && p.HasData)
            {
               p.PatientId = _Presenter.Container.PatientId;
               allPlans.Add(p);
            }
         }
         c.Data = allPlans.ToArray();
         return c;
      }

      /// <summary>
      /// Load a specific Marcumar plan with its containing Taking Plans.
      /// </summary>
      public void Load()
      {
         // Blocks CellChange from marking the plan as changed while rows are filled in.
         _Initializing = true;

         marcumarPlanDataSource.Rows.Clear();
         if (_Presenter.Container.SortedData.Count > 0)
         {
            foreach (global::Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.MarcumarPlan p in _Presenter.Container.SortedData)
            {
               UltraDataRow row = marcumarPlanDataSource.Rows.Add();
               // Quick and INR are filled only when above zero and weekdays only when not null, so
               // zero values and missing doses both load as empty cells.
               row["DateColumn"] = p.RowDate;
               if (p.Quick > 0)
               {
                  row["QuickColumn"] = p.Quick.ToString();
               }
               if (p.INR > 0)
               {
                  row["INRColumn"] = p.INR.ToString();
               }
               if (p.Monday != null)
               {
                  row["MondayColumn"] = p.Monday.ToString();
               }
               if (p.Tuesday != null)
               {
                  row["TuesdayColumn"] = p.Tuesday.ToString();
               }
               if (p.Wednesday != null)
               {
                  row["WednesdayColumn"] = p.Wednesday.ToString();
               }
               if (p.Thursday != null)
               {
                  row["ThursdayColumn"] = p.Thursday.ToString();
               }
               if (p.Friday != null)
               {
                  row["FridayColumn"] = p.Friday.ToString();
               }
               if (p.Saturday != null)
               {
                  row["SaturdayColumn"] = p.Saturday.ToString();
               }
               if (p.Sunday != null)
               {
                  row["SundayColumn"] = p.Sunday.ToString();
               }
               row["NotesColumn"] = p.Notes;
               // Keeps the plan object on the row so that later edits update the same object and
               // its Id is kept for saving.
               row["ContainerColumn"] = p;
            }
         }
         // There is always a trailing empty row for new input, even when no plans were loaded.
         if (ugData.Rows.Count == 0 || this.IsLastRowEmpty() == false)
         {
            AddNewRow(true);
         }
         foreach (UltraGridRow row in ugData.Rows)
         {
            // Passing a weekday cell recalculates TotalColumn for this row. Loading does not raise
            // AfterCellUpdate with a sender, so the totals are filled here.
            this.ugData_AfterCellUpdate(null, new CellEventArgs(row.Cells["SundayColumn"]));

            DateTime scheduleDate = DateTime.MinValue;
            // Rows whose date does not parse stay at MinValue and are never hidden, so the empty
            // input row always stays visible.
            DateTime.TryParse(row.Cells["DateColumn"].Text, out scheduleDate);
            if (scheduleDate != DateTime.MinValue)
            {
               // Until is moved to 23:59:59 of its day, so entries dated on the last day of the
               // range are still shown.
               if (scheduleDate < _Presenter.From || scheduleDate > this._Presenter.Until.AddHours(23).AddMinutes(59).AddSeconds(59))
               {
                  // Hidden rows stay in the grid and are still collected by Get.
                  row.Hidden = true;
               }
            }
         }

         _Initializing = false;
      }

      /// <summary>
      /// Open a Marcumar plan with all containing Taking Plans.
      /// </summary>
      /// <param name="req"></param>
      public void OpenPlan(MarcumarPlanRequest req)
      {
         _Presenter.OnPlanLoading(req);
      }

      /// <summary>
      /// Create a typed MarcumarPlan object for a row.
      /// </summary>
      /// <param name="row">The row.</param>
      /// <returns>A typed MarcumarPlan object.</returns>
      protected global::Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.MarcumarPlan CreatePlanFromRow(UltraGridRow row)
      {
         // An existing plan object is updated in place, so its Id and other fields not set here
         // are kept.
         global::Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.MarcumarPlan plan = null;

         // does row contain a MarcumarPlan?
         object o = row.Cells["ContainerColumn"].Value;
         if (o is global::Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.MarcumarPlan)
         {
            plan = o as global::Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.MarcumarPlan;
         }

         // set other properties...
         if (plan == null)
         {
            plan = new global::Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.MarcumarPlan();
         }
         DateTime scheduleDate = DateTime.MinValue;
         // A date that does not parse leaves RowDate at DateTime.MinValue.
         DateTime.TryParse(row.Cells["DateColumn"].Text, out scheduleDate);

         plan.RowDate = scheduleDate;

         string notes = row.Cells["NotesColumn"].Text;
         // Empty notes leave the existing text unchanged; they do not clear it.
         if (!string.IsNullOrEmpty(notes))
         {
            plan.Notes = notes;
         }

         string temp = row.Cells["QuickColumn"].Text;
         // Quick and INR are checked with the same pattern as daily doses but with a limit of
         // 99999. A non-empty value that fails the check leaves the previous value in place; only
         // an empty cell resets it to 0.
         if (IsValidTakingAdvice(temp, 99999))
         {
            plan.Quick = TakingAdvice.ParseTakingAdviceAmount(temp);
         }
         else if (string.IsNullOrEmpty(temp))
         {
            plan.Quick = 0;
         }

          temp = row.Cells["INRColumn"].Text;
         if (IsValidTakingAdvice(temp, 99999))
         {
            plan.INR = TakingAdvice.ParseTakingAdviceAmount(temp);
         }
         else if (string.IsNullOrEmpty(temp))
         {
            plan.INR = 0;
         }

         temp = row.Cells["MondayColumn"].Text;
         // A weekday cell that is empty or invalid always becomes null, unlike Quick and INR.
         if (IsValidTakingAdvice(temp, _MaxValue))
         {
            plan.Monday = TakingAdvice.ParseTakingAdviceAmount(temp);
         }
         else
         {
            plan.Monday = null;
         }

         temp = row.Cells["TuesdayColumn"].Text;
         if (IsValidTakingAdvice(temp, _MaxValue))
         {
            plan.Tuesday = TakingAdvice.ParseTakingAdviceAmount(temp);
         }
         else
         {
            plan.Tuesday = null;
         }

         temp = row.Cells["WednesdayColumn"].Text;
         if (IsValidTakingAdvice(temp, _MaxValue))
         {
            plan.Wednesday = TakingAdvice.ParseTakingAdviceAmount(temp);
         }
         else
         {
            plan.Wednesday = null;
         }

         temp = row.Cells["ThursdayColumn"].Text;
         if (IsValidTakingAdvice(temp, _MaxValue))
         {
            plan.Thursday = TakingAdvice.ParseTakingAdviceAmount(temp);
         }
         else
         {
            plan.Thursday = null;
         }

         temp = row.Cells["FridayColumn"].Text;
         if (IsValidTakingAdvice(temp, _MaxValue))
         {
            plan.Friday = TakingAdvice.ParseTakingAdviceAmount(temp);
         }
         else
         {
            plan.Friday = null;
         }

         temp = row.Cells["SaturdayColumn"].Text;
         if (IsValidTakingAdvice(temp, _MaxValue))
         {
            plan.Saturday = TakingAdvice.ParseTakingAdviceAmount(temp);
         }
         else
         {
            plan.Saturday = null;
         }

         temp = row.Cells["SundayColumn"].Text;
         if (IsValidTakingAdvice(temp, _MaxValue))
         {
            plan.Sunday = TakingAdvice.ParseTakingAdviceAmount(temp);
         }
         else
         {
            plan.Sunday = null;
         }

         if (plan.RowDate <= DateTime.MinValue && plan.Quick < 0.0 && plan.INR < 0.0 && (plan.Monday == null || plan.Monday.Value <= 0) && (plan.Tuesday == null || plan.Tuesday.Value <= 0) && (plan.Wednesday == null || plan.Wednesday.Value <= 0) && (plan.Thursday == null || plan.Thursday.Value <= 0) && (plan.Friday == null || plan.Friday.Value <= 0) && (plan.Saturday == null || plan.Saturday.Value <= 0) && (plan.Sunday == null || plan.Sunday.Value <= 0))
         {
            plan = null;
         }

         return plan;
      }

      /// <summary>
      /// Create a typed MarcumarPlan object for a row.
      /// </summary>
      /// <param name="rowIndex">The index of the row.</param>
      /// <returns>A typed MarcumarPlan object.</returns>
      protected global::Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.MarcumarPlan CreatePlanFromRow(int rowIndex)
      {
         global::Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.MarcumarPlan planResult = null;

         // Returns null when the index is out of range.
         if (ugData.Rows.Count > rowIndex && rowIndex > -1)
         {
            UltraGridRow row = ugData.Rows[rowIndex];
            planResult = CreatePlanFromRow(row);
         }

         return planResult;
      }

      protected override void OnHideUI(EventArgs e)
      {
         base.OnHideUI(e);

         // Handlers are removed as well as disabled so that the shared commands do not call back
         // into this view while it is hidden.
         UIService["Patient.RootData.Save"].Enabled = false;
         UIService["CPV.Edit.Delete"].Enabled = false;
         UIService["Patient.RootData.Cancel"].Enabled = false;
         UIService["CPV.Refresh.Refresh"].Enabled = false;

         UIService["ribbon.medicationtakingplan.print"].Enabled = false;
         UIService["CPV.Preview"].Enabled = false;
         UIService["CPV.Print"].Enabled = false;
         UIService["CPV.Edit.New"].Enabled = false;
         UIService["CPV.Settings"].Enabled = false;

         UIService["Patient.RootData.Save"].CommandHandler = null;
         UIService["CPV.Edit.Delete"].CommandHandler = null;
         UIService["Patient.RootData.Cancel"].CommandHandler = null;
         UIService["CPV.Refresh.Refresh"].CommandHandler = null;

         UIService["ribbon.medicationtakingplan.print"].CommandHandler = null;
         UIService["CPV.Preview"].CommandHandler = null;
         UIService["CPV.Print"].CommandHandler = null;
         UIService["CPV.Edit.New"].CommandHandler = null;
         UIService["CPV.Settings"].CommandHandler = null;
      }

      protected override void OnShowUI(EventArgs e)
      {
         base.OnShowUI(e);

         _SaveCommand = UIService["Patient.RootData.Save"];
         _SaveCommand.CommandHandler = this.SaveCommandEventHandler;
         // Save is enabled only when there are unsaved changes.
         _SaveCommand.Enabled = Changed;

         _DeleteCommand = UIService["CPV.Edit.Delete"];
         _DeleteCommand.CommandHandler = this.DeleteCommandEventHandler;
         _DeleteCommand.Enabled = true;

         ApplicationCommand command = UIService["Patient.RootData.Cancel"];
         command.CommandHandler = this.CancelCommandEventHandler;
         command.Enabled = true;

         command = UIService["CPV.Edit.New"];
         command.CommandHandler = this.AddCommandEventHandler;
         command.Enabled = true;

         command = UIService["CPV.Refresh.Refresh"];
         command.CommandHandler = this.RefreshCommandEventHandler;
         command.Enabled = true;

         command = UIService["CPV.Print"];
         command.CommandHandler = this.PrintCommandEventHandler;
         command.Enabled = true;

         command = UIService["CPV.Preview"];
         command.CommandHandler = this.PrintPreviewCommandEventHandler;
         command.Enabled = true;
         command.Visible = true;

         command = UIService["CPV.Settings"];
         command.CommandHandler = this.PrintSettingsCommandEventHandler;
         command.Enabled = true;
         command.Visible = true;

         command = UIService["ribbon.medicationtakingplan.print"];
         command.CommandHandler = this.CentralPrintCommandEventHandler;
         command.Enabled = true;

         // Connects the central print command to this view's print handler.
         this.UIService.BindCommand("ribbon.print.centralprint", "ribbon.medicationtakingplan.print", this.CentralPrintCommandEventHandler);
      }

      internal IUIService UIService
      {
         get
         {
            // Fetched on first use and kept for later calls.
            if (_UIService == null)
            {
               _UIService = ServiceManager.GetService<IUIService>();
            }
            return _UIService;
         }
      }

      #endregion UI command handling

      #region Public properties

      /// <summary>
      /// Default key for this SubView.
      /// </summary>
      protected internal string DefaultSubViewKey
      {
         get
         {
            return "Medication.MarcumarPlan.View.Plan";
         }
      }

      /// <summary>
      /// Default caption for this SubView.
      /// </summary>
      protected internal string DefaultSubViewCaption
      {
         get
         {
            return SR.MarcumarPlanView_Caption;
         }
      }

      #endregion Public properties

      #region Private methods

      /// <summary>
      /// Adds a new empty row to the grid.
      /// </summary>
      /// <param name="focusOnNewRow">True to put the focus on the newly created row.</param>
      private void AddNewRow(bool focusOnNewRow)
      {
         UltraGridCell lastActiveCell = ugData.ActiveCell;
         // Remembers the caret of the cell being edited so it can be put back after the row is
         // added. The value is -1 when no text cell is in edit mode.
         int selectionStart = ugData.ActiveCell != null && ugData.ActiveCell.IsInEditMode
            && ugData.ActiveCell.EditorResolved.SupportsSelectableText
            ? ugData.ActiveCell.EditorResolved.SelectionStart : -1;

         // Adds at most one empty row at the end of the grid, so repeated calls do not stack empty
         // rows.
         if ((!this.IsLastRowEmpty()) || ugData.Rows.Count == 0)
         {
            UltraGridRow row = null;

            try
            {
               // A failed AddNew leaves row null; the previous active cell is then restored
               // instead.
               row = ugData.DisplayLayout.Bands[0].AddNew();
            }
            catch (Exception)
            {
               // swallow
            }

            if (focusOnNewRow && row != null)
            {
               ugData.ActiveCell = row.Cells["DateColumn"];
            }
            else
            {
               ugData.ActiveCell = lastActiveCell;
            }

            // Explicitly force a row update in a GrandGrid
            ugData.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);

            // Set selection start at the end of the visible text
            if (ugData.ActiveCell != null && ugData.ActiveCell.IsInEditMode
               && ugData.ActiveCell.EditorResolved.SupportsSelectableText)
            {
               // Restores the old caret, or puts it at the end of the text when there was none.
               ugData.ActiveCell.EditorResolved.SelectionStart = (selectionStart > -1)
                  ? selectionStart : ugData.ActiveCell.Text.Length;
               ugData.ActiveCell.EditorResolved.SelectionLength = 0;
            }
         }
      }

      /// <summary>
      /// Check for valid entry.
      /// </summary>
      /// <param name="takingAdvice"></param>
      /// <returns></returns>
      private bool IsValidTakingAdvice(string takingAdvice, double maxValue = _MaxValue)
      {
         // An empty value counts as invalid; callers that allow empty cells test for that
         // themselves.
         if (string.IsNullOrEmpty(takingAdvice))
         {
            return false;
         }

         // cut input values to a length of 5 (e.g. 1000/6)
         if (takingAdvice.Length > 5)
         {
            takingAdvice = takingAdvice.Substring(0, 5);
         }

         // Accepts a fraction whose numerator starts with 1 to 9 and has up to three digits (e.g.
         // "1/4", "100/6"), any whole number (e.g. "3"), or up to three digits with up to two
         // decimals after a comma or period (e.g. "2,5", "1.25").
         if (_DailyAdviceRegex.IsMatch(takingAdvice))
         {
            // The parsed amount must also be no more than maxValue, which is 8 by default.
            if (TakingAdvice.ParseTakingAdviceAmount(takingAdvice) <= maxValue)
            {
               return true;
            }
         }
         // unsaved or invalid entry
         return false;
      }

      /// <summary>
      /// Gets a list with all selected rows in the grid.
      /// </summary>
      /// <returns>List with selected rows.</returns>
      private List<UltraGridRow> GetSelectedRows()
      {
         List<UltraGridRow> selectedRows = new List<UltraGridRow>();

         if (ugData.Rows != null)
         {
            foreach (UltraGridRow row in ugData.Rows)
            {
               if (row.Selected)
               {
                  selectedRows.Add(row);
               }
            }
         }
         return selectedRows;
      }

      /// <summary>
      /// Verifies if the last row is empty.
      /// </summary>
      /// <returns>True if the last row is empty, never returns null.</returns>
      private bool IsLastRowEmpty()
      {
         if (this.ugData.Rows.Count > 0)
         {
            // Only the last row is checked. Any cell with a value or visible text, including
            // TotalColumn and ContainerColumn, makes it count as not empty.
            foreach (UltraGridCell cell in this.ugData.Rows[this.ugData.Rows.Count - 1].Cells)
            {
               if ((cell.Value != null && !string.IsNullOrEmpty(cell.Value.ToString())) || !string.IsNullOrEmpty(cell.Text))
               {
                  return false;
               }
            }
         }
         // An empty grid also counts as having an empty last row.
         return true;
      }

      #endregion Private methods

      #region Event handlers

      /// <summary>
      /// Overloaded method to intercept the close action to check empty documents and save.
      /// </summary>
      /// <param name="e"></param>
      protected override void OnClosing(FormClosingEventArgs e)
      {
         // The presenter decides whether to close; a Cancel result keeps the view open.
         if (_Presenter.OnViewClosing() == DialogResult.Cancel)
         {
            e.Cancel = true;
         }
      }

      /// <summary>
      /// Saving a new or modified Marcumar plan.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void SaveCommandEventHandler(object sender, CommandEventArgs e)
      {
         _Presenter.OnSave(true);
      }

      /// <summary>
      /// Event handler for print action.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void PrintCommandEventHandler(object sender, CommandEventArgs e)
      {
         // The three flags select preview, an unused second option, and the settings dialog; plain
         // print sets none of them.
         _Presenter.OnPrint(false, false, false);
      }

      /// <summary>
      /// Event handler for print action.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void PrintSettingsCommandEventHandler(object sender, CommandEventArgs e)
      {
         _Presenter.OnPrint(false, false, true);
      }

      /// <summary>
      /// Event handler for print preview action.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void PrintPreviewCommandEventHandler(object sender, CommandEventArgs e)
      {
         _Presenter.OnPrint(true, false, false);
      }

      /// <summary>
      /// Delete a Marcumar Plan.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void DeleteCommandEventHandler(object sender, CommandEventArgs e)
      {
         _Presenter.OnDelete();
      }

      /// <summary>
      /// Cancel the Marcumar plan view.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void CancelCommandEventHandler(object sender, CommandEventArgs e)
      {
         _Presenter.OnAbort();
      }

      /// <summary>
      /// Add a new Marcumar plan entry.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void AddCommandEventHandler(object sender, CommandEventArgs e)
      {
         _Presenter.OnAdd();
      }

      /// <summary>
      /// central print method
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void CentralPrintCommandEventHandler(object sender, CommandEventArgs e)
      {
         _Presenter.OnCentralPrint();
      }

      /// <summary>
      /// Refreshes the current Anticoagulant Protocol.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void RefreshCommandEventHandler(object sender, CommandEventArgs e)
      {
         // Saves before reloading so that edits are not lost when the plans are loaded again.
         _Presenter.OnSave(false);
         // Only the patient id is passed on; the date range is taken from the presenter's From and
         // Until.
         if (_Presenter.Container != null)
         {
            MarcumarPlanRequest request = new MarcumarPlanRequest();
            request.PatientId = _Presenter.Container.PatientId;
            _Presenter.OnPlanLoading(request);
         }
      }

      /// <summary>
      /// Event handler to calculate the total daily advice.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void ugData_AfterCellUpdate(object sender, CellEventArgs e)
      {
         switch (e.Cell.Column.Key)
         {
            case "NotesColumn":
               // Grows the row to fit notes that span several lines.
               ugData.ActiveRow.PerformAutoSize();
               break;
            case "MondayColumn":
            case "TuesdayColumn":
            case "WednesdayColumn":
            case "ThursdayColumn":
            case "FridayColumn":
            case "SaturdayColumn":
            case "SundayColumn":
               {
                  UltraGridRow row = e.Cell.Row;
                  // Adds up the seven weekday cells of the edited row, so TotalColumn holds the
                  // weekly amount. Invalid or empty cells count as zero.
                  double totalPerDay = 0.0;
                  foreach (UltraGridCell cell in e.Cell.Row.Cells)
                  {
                     switch (cell.Column.Key)
                     {
                        case "MondayColumn":
                        case "TuesdayColumn":
                        case "WednesdayColumn":
                        case "ThursdayColumn":
                        case "FridayColumn":
                        case "SaturdayColumn":
                        case "SundayColumn":
                           {
                              string temp = cell.Text;
                              if (IsValidTakingAdvice(temp))
                              {
                                 totalPerDay += TakingAdvice.ParseTakingAdviceAmount(temp);
                              }
                           }
                           break;
                        default:
                           break;
                     }
                  }
                  // TotalColumn is read-only in the designer, so this is the only place its value
                  // is set.
                  row.Cells["TotalColumn"].Value = totalPerDay;
               }
               break;
            default:
               break;
         }
      }

      /// <summary>
      /// Occurs after rows are deleted.
      /// </summary>
      /// <param name="sender">The control that triggered the event.</param>
      /// <param name="e">The event arguments.</param>
      private void ugData_AfterRowsDeleted(object sender, EventArgs e)
      {
         // Keeps at least one row for input after the last row is deleted.
         if (ugData.Rows.Count == 0)
         {
            this.AddNewRow(true);
         }
      }

      /// <summary>
      /// Occurs after a row is inserted into the UltragridRow collection.
      /// </summary>
      /// <param name="sender">The control that triggered the event</param>
      /// <param name="e">The event arguments.</param>
      private void ugData_AfterRowInsert(object sender, RowEventArgs e)
      {
      }

      /// <summary>
      /// Occurs after the grid selection has changed.
      /// </summary>
      /// <param name="sender">Origin of the event.</param>
      /// <param name="e">Arguments for the event.</param>
      private void ugData_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
      {
      }

      /// <summary>
      /// Occurs before a cell is updated.
      /// </summary>
      /// <param name="sender">The control that triggered the event.</param>
      /// <param name="e">The event arguments.</param>
      private void ugData_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
      {
         switch (e.Cell.Column.Key)
         {
            case "DateColumn":
               // Future dates are rejected. Dates up to the end of today are allowed.
               if (e.NewValue is DateTime && (DateTime)e.NewValue > DateTime.Today)
               {
                  MessageDialog.ShowWarning("Ein Vordatieren ist nicht möglich, bitte ändern Sie das Datum!");
                  e.Cancel = true;
               }
               break;
            default:
               // ignore...
               break;
         }
      }

      /// <summary>
      /// Occurs before a row is deleted.
      /// </summary>
      /// <param name="sender">The control that triggered the event.</param>
      /// <param name="e">The event arguments.</param>
      private void ugData_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
      {
         // Prevent ugMedication from displaying the default Are you sure
         // you want to delete message.
         e.DisplayPromptMsg = false;
         if (MessageDialog.YesNo(this, SR.MarcumarPlan_DeleteQuestion) != DialogResult.Yes)
         {
            e.Cancel = true;
         }
      }

      /// <summary>
      /// Occurs before the grid selection has changed.
      /// </summary>
      /// <param name="sender">Origin of the event.</param>
      /// <param name="e">Arguments for the event.</param>
      private void ugData_BeforeSelectChange(object sender, BeforeSelectChangeEventArgs e)
      {
         // A selection of several rows is accepted only if every row in it has a direct neighbour
         // inside the selection. This check is per row, so two separate pairs such as rows 0,1 and
         // 3,4 are also accepted.
         if (e.NewSelections.Rows.Count > 1)
         {
            bool isInSelection = true;
            foreach (UltraGridRow firstRow in e.NewSelections.Rows)
            {
               bool match = false;
               foreach (UltraGridRow secondRow in e.NewSelections.Rows)
               {
                  if (firstRow.Index != secondRow.Index)
                  {
                     if (firstRow.Index + 1 == secondRow.Index || firstRow.Index - 1 == secondRow.Index)
                     {
                        match = true;
                        break;
                     }
                  }
               }
               if (!match)
               {
                  isInSelection = false;
                  break;
               }
            }
            if (!isInSelection)
            {
               e.Cancel = true;
            }
         }
      }

      /// <summary>
      /// Cell event handler.
      /// Manages the changed state of this Marcumar Plan and adds a new row when the last row is edited.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void ugData_CellChange(object sender, CellEventArgs e)
      {
         // Edits made while a plan is being loaded do not count as changes.
         if (!_Initializing)
         {
            this.Changed = true;
         }

         // add a new row only if a column other than the date column of the last row was changed
         if (((CellEventArgs)e).Cell.Row.Index == ugData.Rows.Count - 1 && ((CellEventArgs)e).Cell.Column.Key != "DateColumn")
         {
            this.AddNewRow(false);
         }
      }

      /// <summary>
      /// Cell event handler.
      /// </summary>
      /// <param name="sender">The object that raised the event.</param>
      /// <param name="e">The eventargs argument of CellDataError. This object decides how the error is handled and displayed.</param>
      private void ugData_CellDataError(object sender, Infragistics.Win.UltraWinGrid.CellDataErrorEventArgs e)
      {
         // No error dialog is shown and the cell leaves edit mode.
         e.RaiseErrorEvent = false;
         e.StayInEditMode = false;

         // jira avi-1211 - if an invalid character is entered the value of the cell has to be nulled.
         ugData.ActiveCell.Value = null;
      }

      /// <summary>
      /// Occurs when a band has been completely initialized.
      /// </summary>
      /// <param name="sender">The control that triggered the event.</param>
      /// <param name="e">The event arguments.</param>
      private void ugData_InitializeLayout(object sender, InitializeLayoutEventArgs e)
      {
         if (e != null && e.Layout != null && e.Layout.Bands != null)
         {
            // Captions come from the SR resources, so the captions set in the designer are
            // replaced. Columns with no case, such as NotesColumn and ContainerColumn, get an
            // empty caption.
            UltraGridBand band = e.Layout.Bands["TakingPlanBand"];
            if (band != null && band.Columns != null)
            {
               for (int i = 0; i < band.Columns.Count; ++i)
               {
                  if (band.Columns[i] != null && band.Columns[i].Header != null)
                  {
                     string key = null;
                     switch (band.Columns[i].Key)
                     {
                        case "DateColumn":
                           key = SR.MarcumarPlanView_Date_Caption;
                           break;
                        case "QuickColumn":
                           key = SR.MarcumarPlanView_Quick_Caption;
                           break;
                        case "INRColumn":
                           key = SR.MarcumarPlanView_INR_Caption;
                           break;
                        case "MondayColumn":
                           key = SR.MarcumarPlanView_Monday_Caption;
                           break;
                        case "TuesdayColumn":
                           key = SR.MarcumarPlanView_Tuesday_Caption;
                           break;
                        case "WednesdayColumn":
                           key = SR.MarcumarPlanView_Wednesday_Caption;
                           break;
                        case "ThursdayColumn":
                           key = SR.MarcumarPlanView_Thursday_Caption;
                           break;
                        case "FridayColumn":
                           key = SR.MarcumarPlanView_Friday_Caption;
                           break;
                        case "SaturdayColumn":
                           key = SR.MarcumarPlanView_Saturday_Caption;
                           break;
                        case "SundayColumn":
                           key = SR.MarcumarPlanView_Sunday_Caption;
                           break;
                        case "TotalColumn":
                           key = SR.MarcumarPlanView_Total_Caption;
                           break;
                        default:
                           key = null;
                           break;
                     }
                     band.Columns[i].Header.Caption = (key == null) ? string.Empty: key;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Event handler for key down.
      /// </summary>
      /// <param name="sender">The object that triggered this event.</param>
      /// <param name="e">The object that contains this event's data.</param>
      private void ugData_KeyDown(object sender, KeyEventArgs e)
      {
         switch (e.KeyCode)
         {
            case System.Windows.Forms.Keys.Tab:
               // Tab in the notes cell of the last row adds a row and moves to its date cell
               // instead of leaving the grid.
               if (ugData.ActiveRow != null && ugData.ActiveCell != null
                  && ugData.ActiveRow.Index == ugData.Rows.Count - 1
                  && ugData.ActiveCell.Column.Key == "NotesColumn")
               {
                  // shift-tab is ok, but tab adds a new row...
                  this.AddNewRow(true);
                  e.Handled = true;
               }
               break;
            case System.Windows.Forms.Keys.Right:
               if (ugData.ActiveCell != null)
               {
                  // When the caret cannot move inside the text, Right moves to the next cell
                  // straight away. With text, it moves only when the caret is at the end or the
                  // whole text is selected.
                  if (!ugData.ActiveCell.EditorResolved.SupportsSelectableText || !ugData.ActiveCell.IsInEditMode)
                  {
                     this.ugData.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.NextCellByTab);
                     this.ugData.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                     e.Handled = true;
                  }
                  else if (((ugData.ActiveCell.SelStart == ugData.ActiveCell.Text.Length))
                        || (ugData.ActiveCell.SelLength == ugData.ActiveCell.Text.Length))
                  {
                     if (ugData.ActiveRow.Index == ugData.Rows.Count - 1
                        && ugData.ActiveCell.Column.Key == "NotesColumn")
                     {
                        this.AddNewRow(true);
                        e.Handled = true;
                     }
                     else
                     {
                        this.ugData.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.NextCellByTab);
                        this.ugData.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                        e.Handled = true;
                     }
                  }
                  else
                  {
                     this.ugData.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.NextCellByTab);
                     this.ugData.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                     e.Handled = true;
                  }
               }
               break;
            case System.Windows.Forms.Keys.Left:
               if (ugData.ActiveCell != null)
               {
                  // Left moves to the previous cell only when the caret is at the start of the
                  // text or the cell has no selectable text.
                  if (ugData.ActiveCell.EditorResolved.SupportsSelectableText && ugData.ActiveCell.IsInEditMode &&
                        ugData.ActiveCell.SelStart == 0)
                  {
                     this.ugData.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.PrevCellByTab);
                     this.ugData.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                     e.Handled = true;
                  }
                  else if (!ugData.ActiveCell.EditorResolved.SupportsSelectableText)
                  {
                     this.ugData.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.PrevCellByTab);
                     this.ugData.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                     e.Handled = true;
                  }
               }
               break;
            case System.Windows.Forms.Keys.Up:
               if (e.Shift == false)
               {
                  // Moves up a row and then wraps from the last cell to the first cell, so the
                  // focus lands on the first cell of the row above. Shift+Up is left to the grid
                  // for selecting rows.
                  this.ugData.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.AboveCell);
                  this.ugData.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.LastCellInRow);
                  this.ugData.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.NextCellByTab);
                  this.ugData.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                  e.Handled = true;
               }
               break;
            case System.Windows.Forms.Keys.Down:
               if (e.Shift == false)
               {
                  this.ugData.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.BelowCell);
                  this.ugData.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.LastCellInRow);
                  this.ugData.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.NextCellByTab);
                  this.ugData.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                  e.Handled = true;
               }
               break;
            case System.Windows.Forms.Keys.Enter:
               if (ugData.ActiveCell != null)
               {
                  // The grid has no DrugColumn, so this case never matches here.
                  if (ugData.ActiveCell.Column.Key.Equals("DrugColumn") && !string.IsNullOrEmpty(ugData.ActiveCell.Text))
                  {
                     e.SuppressKeyPress = true;
                  }
               }
               break;
            default:
               if (ugData.ActiveCell != null)
               {
                  switch (ugData.ActiveCell.Column.Key)
                  {
                     case "QuickColumn":
                     case "INRColumn":
                     case "MondayColumn":
                     case "TuesdayColumn":
                     case "WednesdayColumn":
                     case "ThursdayColumn":
                     case "FridayColumn":
                     case "SaturdayColumn":
                     case "SundayColumn":
                        {
                           var regEx = new Regex(@"^\d+$");

                           // check for valid input for weekly amount columns
                           if (e.KeyCode != Keys.Delete
                              && e.KeyCode != Keys.Back
                              && e.KeyCode != Keys.Home
                              && e.KeyCode != Keys.End

                              && e.KeyCode != Keys.Oemcomma
                              && e.KeyCode != Keys.OemPeriod
                              && e.KeyCode != Keys.OemQuestion
                              && e.KeyCode != Keys.Decimal

                              && e.KeyCode != Keys.NumPad0
                              && e.KeyCode != Keys.NumPad1
                              && e.KeyCode != Keys.NumPad2
                              && e.KeyCode != Keys.NumPad3
                              && e.KeyCode != Keys.NumPad4
                              && e.KeyCode != Keys.NumPad5
                              && e.KeyCode != Keys.NumPad6
                              && e.KeyCode != Keys.NumPad7
                              && e.KeyCode != Keys.NumPad8
                              && e.KeyCode != Keys.NumPad9)
                           {
                              if (!regEx.IsMatch(((char)e.KeyValue).ToString()))
                              {
                                 e.SuppressKeyPress = true;
                              }
                           }
                        }
                        break;
                     default:
                        break;
                  }
               }
               break;
         }
      }

      /// <summary>
      /// Event handler for key up.
      /// </summary>
      /// <param name="sender">The object that triggered this event.</param>
      /// <param name="e">The object that contains this event's data.</param>
      private void ugData_KeyUp(object sender, KeyEventArgs e)
      {
         if (ugData.ActiveCell != null)
         {
            // Leaving edit mode after each key commits the value at once, so CellChange, the total
            // and the checks react to every keystroke.
            ugData.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
         }
      }

      /// <summary>
      /// Event handler for before cell exit edit mode.
      /// </summary>
      /// <param name="sender">The object that triggered this event.</param>
      /// <param name="e">The object that contains this event's data.</param>
      private void ugData_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
      {
         if (ugData.ActiveCell != null)
         {
            switch (ugData.ActiveCell.Column.Key)
            {
               case "MondayColumn":
               case "TuesdayColumn":
               case "WednesdayColumn":
               case "ThursdayColumn":
               case "FridayColumn":
               case "SaturdayColumn":
               case "SundayColumn":
                  // An empty weekday cell may be left. A value that fails the check or is above 8
                  // keeps the user in the cell and shows an error.
                  if (!string.IsNullOrEmpty(ugData.ActiveCell.Text) && !IsValidTakingAdvice(ugData.ActiveCell.Text))
                  {
                     MessageDialog.ShowError(string.Format(SR.MarcumarPlan_ErrorNumberValue, _MaxValue.ToString()));
                     e.Cancel = true;
                  }
                  break;
               default:
                  break;
            }
         }
      }

      /// <summary>
      /// Event handler for the show button.
      /// </summary>
      /// <param name="sender">The object that triggered this event.</param>
      /// <param name="e">The object that contains this event's data.</param>
      private void btnShow_Click(object sender, EventArgs e)
      {
         this.RefreshCommandEventHandler(null, null);
      }

      /// <summary>
      /// Event handler for from date edit.
      /// </summary>
      /// <param name="sender">The object that triggered this event.</param>
      /// <param name="e">The object that contains this event's data.</param>
      private void dtpStartDate_ValueChanged(object sender, EventArgs e)
      {
         // Only updates the presenter's filter; rows are filtered again only after Show or
         // Refresh.
         this._Presenter.From = this.dtpStartDate.DateTime;
      }

      /// <summary>
      /// Event handler for until date edit.
      /// </summary>
      /// <param name="sender">The object that triggered this event.</param>
      /// <param name="e">The object that contains this event's data.</param>
      private void dtpMaxDate_ValueChanged(object sender, EventArgs e)
      {
         this._Presenter.Until = this.dtpMaxDate.DateTime;
      }

      /// <summary>
      /// Event handler for combo selection change.
      /// </summary>
      /// <param name="sender">The object that triggered this event.</param>
      /// <param name="e">The object that contains this event's data.</param>
      private void cmbTimeRange_SelectionChangeCommitted(object sender, EventArgs e)
      {
         // With no item selected, the range defaults to 24 months. The "Alles" item uses 240
         // months.
         int months = this.cmbTimeRange.SelectedItem != null
            ? (int)this.cmbTimeRange.SelectedItem.DataValue : 24;

         // The chosen month count is saved only when the user picks it, not during construction.
         if (!this._Initializing)
         {
            this._Presenter.SetNumberOfMonths(months);
         }

         // Setting the editors raises their ValueChanged handlers, which also set From and Until.
         // The explicit assignments below make sure the values are set even if those events do not
         // fire.
         this.dtpStartDate.DateTime = DateTime.Today.AddMonths(-months);
         this.dtpMaxDate.DateTime = DateTime.Today;

         this._Presenter.From = this.dtpStartDate.DateTime;
         this._Presenter.Until = this.dtpMaxDate.DateTime;
      }
      #endregion
   }
}

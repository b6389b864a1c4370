/*
 * Shows a medication taking plan as an editable grid with one row per package, with dose cells for
 * morning, noon, evening, night and when-necessary, plus a notes box and a large-print flag.
 * Loading, saving, printing and catalogue lookups are handed to a presenter. The presenter works
 * with the view through ITakingPlanLookup: Load copies a Plan into the grid and Get rebuilds a
 * Plan from the grid rows. Grid events keep a blank row at the bottom, number the rows from 1,
 * check dose text and ask before a fraction is entered for a package the catalogue marks as not
 * divisible. For rows whose unit parses as ST, edits start a cancellable background task that
 * computes the "enough until" date and writes it back on the UI thread, and shared application
 * commands are bound in OnShowUI and released in OnHideUI.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Services.Medication;

namespace Dorrezo.Evlerio.Module.Medication.TakingPlan
{

    #region TakingPlanView Class

    /// <summary>
    /// Sub view that is also the plan lookup its presenter reads and writes. All catalogue data,
    /// saving and printing go through the presenter, while the grid rows are the only working copy
    /// of the packages between Load and Get.
    /// </summary>
    [ToolboxItem(false)]
    public class TakingPlanView : SubView, ITakingPlanView, Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.ITakingPlanLookup
    {
        /// <summary>
        /// The key under which the view is a sub view of the patient's document.
        /// </summary>
        public const string ViewName = "TakingPlanView";

        #region Private member variables

        /// <summary>
        /// Plan last passed to Load. Get copies its header fields into every new Plan, so Get needs
        /// a prior Load. Save, Refresh and the large-print check box write back into it.
        /// </summary>
        private Services.Medication.TakingPlan.Contract.Plan _Plan;
        /// <summary>
        /// Created in the constructor; every command handler and most buttons delegate to it.
        /// </summary>
        private TakingPlanPresenter _Presenter;
        private Dorrezo.Evlerio.Client.UI.ApplicationCommand _SaveCommand;
        private Dorrezo.Evlerio.Client.UI.ApplicationCommand _DeleteCommand;
        /// <summary>
        /// Replaced on every CalculateEnoughUntilColumn call; cancelling it stops the calculation
        /// started for an earlier edit.
        /// </summary>
        private System.Threading.CancellationTokenSource tokenSource;
        private Dorrezo.Evlerio.Client.Services.IUIService _UIService;
        /// <summary>
        /// Dose rule used by IsValidTakingAdvice. A value passes as a fraction whose numerator has
        /// 1 to 3 digits and does not start with 0 (7/11 passes, 0/5 fails), as plain digits, or as
        /// 1 to 3 digits followed by a comma or point and 1 or 2 decimals (2,5 and 3.5 pass, 1,234
        /// fails). The grid's four dose columns carry the same pattern.
        /// </summary>
        private Regex _DailyAdviceRegex = new Regex(@"^([1-9]{1}\d{0,2}[\/]\d+)$|^(\d+|\d{1,3}([\,\.]\d{1,2}){0,1})$");    // z.B. 1 oder 2,5 oder 3.5  oder 7/11
        /// <summary>
        /// Used by RaiseDivisableMessage to tell whole doses from fractions. It matches up to five
        /// digits, or digits followed by a comma, point or slash and a single 0, so 2 and 3,0 count
        /// as whole while 2,5 and 1/2 do not.
        /// </summary>
        private Regex _IsWholeNumberRegex = new Regex(@"^(\d{0,5})$|^(\d+[,./]0)$");   // z.B. 0, 1 oder 1.0 oder 1,0 oder 1/0
        /// <summary>
        /// Single-entry cache of the last catalogue package looked up by PCN. Both the background
        /// calculation and AfterCellUpdate read and replace it. A lookup result is stored when the
        /// cache is empty, or when the result is non-null and has a different PCN than the cached
        /// package.
        /// </summary>
        private SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageData _ActualPackage;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox TakingPlanViewGB;
        private Infragistics.Win.UltraWinGrid.UltraGrid TakingPlanUG;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource takingPlanDataSource;
        private System.Windows.Forms.TextBox NotesTB;
        private System.Windows.Forms.Label NoteLabel;
        private Infragistics.Win.Misc.UltraButton CreateReceiptButton;
        private System.Windows.Forms.CheckBox PrintInBoldCB;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private Infragistics.Win.Misc.UltraButton ubtnPrintBMP;

        #endregion

        #region Constructors and destructors

        public TakingPlanView()
        {
            // Designhelper
            this.InitializeComponent();
            // Created after InitializeComponent, so the presenter receives a view whose grid and
            // controls already exist.
            _Presenter = new TakingPlanPresenter(this);
        }
        #endregion

        #region Views methods and properties

        /// <summary>
        /// Delegates to the presenter, which decides how a new plan is prepared.
        /// </summary>
        public void CreateNewMedicationPlan()
        {

            this._Presenter.OnNewPlanViewLoading();

        }


        /// <summary>
        /// Reads one grid row into a Package. An empty cell leaves the matching property untouched.
        /// A dose cell is copied only if IsValidTakingAdvice accepts it, while the when-necessary
        /// cell takes any non-empty text and is built with false as its second argument.
        /// NumberColumn must hold an integer or Int32.Parse throws. SourceColumn text must be an
        /// exact, case-sensitive Source member name or Enum.Parse throws, which holds for the names
        /// SetSelectedMedication writes.
        /// </summary>
        protected Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Package CreatePackageFromRow(Infragistics.Win.UltraWinGrid.UltraGridRow row)
        {
            var package = new Services.Medication.TakingPlan.Contract.Package();

            package.Number = Int32.Parse(row.Cells["NumberColumn"].Text);

            {
                var s = row.Cells["DrugColumn"].Text;
                if (!String.IsNullOrEmpty(s))
                    package.DisplayText = s;
            }
            {
                var s = row.Cells["CommentColumn"].Text;
                if (!String.IsNullOrEmpty(s))
                    package.Comment = s;
            }
            {
                var s = row.Cells["MealColumn"].Text;
                if (!String.IsNullOrEmpty(s))
                    package.MealAdvice = s;
            }
            {
                // Null or DBNull becomes null; a DateTime keeps only its date part and drops the
                // time of day.
                var o = row.Cells["EnoughUntilColumn"].Value;
                package.EnoughUntil = (o != null && !(o is System.DBNull)) ? (System.DateTime?)((System.DateTime)o).Date : null;
            }
            {
                var s = row.Cells["MorningColumn"].Text;
                if (this.IsValidTakingAdvice(s))
                    package.MorningAdvice = new Services.Medication.TakingPlan.Contract.TakingAdvice(s, true);
            }
            {
                var s = row.Cells["NoonColumn"].Text;
                if (this.IsValidTakingAdvice(s))
                    package.NoonAdvice = new Services.Medication.TakingPlan.Contract.TakingAdvice(s, true);
            }
            {
                var s = row.Cells["EveningColumn"].Text;
                if (this.IsValidTakingAdvice(s))
                    package.EveningAdvice = new Services.Medication.TakingPlan.Contract.TakingAdvice(s, true);
            }
            {
                var s = row.Cells["NightColumn"].Text;
                if (this.IsValidTakingAdvice(s))
                    package.NightAdvice = new Services.Medication.TakingPlan.Contract.TakingAdvice(s, true);
            }
            {
                var s = row.Cells["WhenNecessaryColumn"].Text;
                if (!String.IsNullOrEmpty(s))
                    package.WhenNecessaryAdvice = new Services.Medication.TakingPlan.Contract.TakingAdvice(s, false);
            }
            {
                var s = row.Cells["PCNColumn"].Text;
                if (!String.IsNullOrEmpty(s))
                    package.PCN = s;
            }
            {
                var s = row.Cells["SourceColumn"].Text;
                if (!String.IsNullOrEmpty(s))
                    package.Source = (Services.Medication.TakingPlan.Contract.Source)Enum.Parse(typeof(Services.Medication.TakingPlan.Contract.Source), s.ToString(), false);
            }
            {
                var s = row.Cells["RepetitionColumn"].Text;
                if (!String.IsNullOrEmpty(s))
                    package.RepetitionAdviceLocalized = s;
            }
            {
                var s = row.Cells["UnitColumn"].Text;
                if (!String.IsNullOrEmpty(s))
                {
                    Services.Medication.TakingPlan.Contract.Unit unit = Services.Medication.TakingPlan.Contract.Unit.None;
                    // The unit is parsed as localized text; if parsing fails, Unit is not assigned
                    // at all rather than set to None.
                    if (Services.Medication.TakingPlan.Contract.UnitHelper.TryParseLocalized(s, ref unit))
                    {
                        package.Unit = unit;
                    }
                }
            }
            {
                var s = row.Cells["ReasonColumn"].Text;
                if (!String.IsNullOrEmpty(s))
                    package.ReasonForIntake = s;

            }

            return package;
        }

        /// <summary>
        /// Index-based overload used by Get. It returns null for an index outside the grid or for a
        /// row that IsRowEmpty counts as empty, so the blank trailing row never becomes a package.
        /// </summary>
        protected Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Package CreatePackageFromRow(Int32 rowIndex)
        {
            Services.Medication.TakingPlan.Contract.Package result = null;

            if (this.TakingPlanUG.Rows.Count > rowIndex && rowIndex > -1)
            {
                Infragistics.Win.UltraWinGrid.UltraGridRow row = this.TakingPlanUG.Rows[rowIndex];
                if (!IsRowEmpty(rowIndex))
                {
                    result = CreatePackageFromRow(row);
                }
            }
            return result;
        }

        /// <summary>
        /// Fetched from the service manager on first use and then kept; OnShowUI and OnHideUI both
        /// go through it.
        /// </summary>
        internal Dorrezo.Evlerio.Client.Services.IUIService UIService
        {
            get
            {
                if (_UIService == null)
                    _UIService = Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUIService>();
                return _UIService;
            }
        }

        #endregion

        #region Base class overrides

        /// <summary>
        /// Detaches the view from the shared commands by disabling them and clearing their
        /// handlers, so a hidden view no longer reacts to them. The ribbon print command is only
        /// disabled here, and OnShowUI does not enable it again.
        /// </summary>
        protected override void OnHideUI(EventArgs e)
        {
            base.OnHideUI(e);

            this.UIService["Patient.RootData.Save"].Enabled = false;
            this.UIService["CPV.Edit.Delete"].Enabled = false;
            this.UIService["Patient.RootData.Cancel"].Enabled = false;
            this.UIService["CPV.Refresh.Refresh"].Enabled = false;
            this.UIService["ribbon.medicationtakingplan.print"].Enabled = false;
            this.UIService["CPV.Preview"].Enabled = false;
            this.UIService["CPV.Print"].Enabled = false;
            this.UIService["CPV.Edit.New"].Enabled = false;
            this.UIService["CPV.Settings"].Enabled = false;

            this.UIService["Patient.RootData.Save"].CommandHandler = null;
            this.UIService["CPV.Edit.Delete"].CommandHandler = null;
            this.UIService["Patient.RootData.Cancel"].CommandHandler = null;
            this.UIService["CPV.Refresh.Refresh"].CommandHandler = null;
            this.UIService["CPV.Preview"].CommandHandler = null;
            this.UIService["CPV.Print"].CommandHandler = null;
            this.UIService["CPV.Edit.New"].CommandHandler = null;
            this.UIService["CPV.Settings"].CommandHandler = null;
        }

        /// <summary>
        /// Attaches this view's handlers to the shared application commands each time the view is
        /// shown. OnHideUI detaches them again.
        /// </summary>
        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);

            // Save and Delete are kept in fields, the other commands only in locals. Each command
            // gets this view's handler and is enabled, and Preview and Settings are also made
            // visible.
            _SaveCommand = UIService["Patient.RootData.Save"];
            _SaveCommand.CommandHandler = new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this.SaveCommandEventHandler);
            _SaveCommand.Enabled = true;

            _DeleteCommand = UIService["CPV.Edit.Delete"];
            _DeleteCommand.CommandHandler = new CommandEventHandler(this.DeleteCommandEventHandler);
            _DeleteCommand.Enabled = true;

            ApplicationCommand cancelCommand = UIService["Patient.RootData.Cancel"];
            cancelCommand.CommandHandler = new CommandEventHandler(this.CancelCommandEventHandler);
            cancelCommand.Enabled = true;

            ApplicationCommand addCommand = UIService["CPV.Edit.New"];
            addCommand.CommandHandler = new CommandEventHandler(this.AddCommandEventHandler);
            addCommand.Enabled = true;

            ApplicationCommand refreshCommand = this.UIService["CPV.Refresh.Refresh"];
            refreshCommand.CommandHandler = new CommandEventHandler(this.RefreshCommandEventHandler);
            refreshCommand.Enabled = true;

            ApplicationCommand printCommand = UIService["CPV.Print"];
            printCommand.CommandHandler = this.PrintCommandEventHandler;
            printCommand.Enabled = true;

            ApplicationCommand print_preview_command = UIService["CPV.Preview"];
            print_preview_command.CommandHandler = new CommandEventHandler(this.PrintPreviewCommandEventHandler);
            print_preview_command.Enabled = true;
            print_preview_command.Visible = true;

            ApplicationCommand print_settings_command = UIService["CPV.Settings"];
            print_settings_command.CommandHandler = new CommandEventHandler(this.PrintSettingsCommandEventHandler);
            print_settings_command.Enabled = true;
            print_settings_command.Visible = true;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Passed to the presenter in the Load handler to set up the medication search.
        /// </summary>
        protected internal string DefaultSubViewKey
        {
            get
            {
                return "Medication.TakingPlan.View.Plan";
            }
        }

        protected internal string DefaultSubViewCaption
        {
            get { return SR.TakingPlanView_Caption; }
        }

        #endregion

        /// <summary>
        /// Appends a grid row with its number and value lists, then puts the grid back into edit
        /// mode. With focusOnNewRow the drug cell of the new row becomes active. Without it, the
        /// previously active cell is restored, because adding the row moves activation away from
        /// it.
        /// </summary>
        private void AddNewRow(bool focusOnNewRow)
        {
            var act_cell = this.TakingPlanUG.ActiveCell;
            // The caret position is taken only from a cell in edit mode whose editor has
            // selectable text; -1 marks that none was found.
            int selectionStart = (this.TakingPlanUG.ActiveCell != null && this.TakingPlanUG.ActiveCell.IsInEditMode && this.TakingPlanUG.ActiveCell.EditorResolved.SupportsSelectableText) ?
                this.TakingPlanUG.ActiveCell.EditorResolved.SelectionStart : -1;
            Infragistics.Win.UltraWinGrid.UltraGridRow newrow = this.TakingPlanUG.DisplayLayout.Bands[0].AddNew();
            // Numbering is one-based; AfterRowInsert sets the same value.
            newrow.Cells["NumberColumn"].Value = newrow.Index + 1;
            // The value lists are the ones InitializeLayout registered under these keys. The
            // repetition cell starts as RepetitionAdvice.Empty, which IsRowEmpty ignores, so the
            // new row still counts as empty.
            newrow.Cells["RepetitionColumn"].ValueList = this.TakingPlanUG.DisplayLayout.ValueLists["RepetitionValueList"];
            newrow.Cells["RepetitionColumn"].Value = Services.Medication.TakingPlan.Contract.RepetitionAdvice.Empty;
            newrow.Cells["MealColumn"].ValueList = this.TakingPlanUG.DisplayLayout.ValueLists["MealValueList"];
            newrow.Cells["MealColumn"].Value = null;
            newrow.Cells["UnitColumn"].ValueList = this.TakingPlanUG.DisplayLayout.ValueLists["UnitValueList"];

            if (focusOnNewRow == true)
            {
                this.TakingPlanUG.ActiveCell = newrow.Cells["DrugColumn"];
            }
            else
            {
                this.TakingPlanUG.ActiveCell = act_cell; // Die Zelle wird deaktiviert, wenn wir das Hinzufügen neuer Zeilen ans Einfügen angleichen... :/
            }

            this.TakingPlanUG.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);

            // Im Editiermodus befinden wir uns jetzt. Vor dem Einfügen wurde allerdings der ganze Text selektiert.
            // Wir wollen aber den Cursor an derselben Stelle haben wie zuvor, evtl. Selektion berücksichtigen.
            if (this.TakingPlanUG.ActiveCell != null && this.TakingPlanUG.ActiveCell.IsInEditMode && this.TakingPlanUG.ActiveCell.EditorResolved.SupportsSelectableText)
            {
                // Example: while typing in the last row's morning cell with the caret at 2,
                // CellChange adds a row, and the caret returns to 2 with nothing selected. When no
                // position was captured, the caret goes to the end of the text.
                this.TakingPlanUG.ActiveCell.EditorResolved.SelectionStart = (selectionStart <= -1) ? this.TakingPlanUG.ActiveCell.Text.Length : selectionStart;
                this.TakingPlanUG.ActiveCell.EditorResolved.SelectionLength = 0;
            }
        }

        /// <summary>
        /// Recomputes the "enough until" date for one row on a background task. Any calculation
        /// still running is cancelled first, so only the most recent edit writes the column. The
        /// grid cells are read on the UI thread before the task starts, the task writes the result
        /// through Invoke, and the continuation runs on the UI synchronization context.
        /// </summary>
        private void CalculateEnoughUntilColumn(UltraGridRow row)
        {
            // Cancelling the old source makes a task still running for an earlier edit stop at its
            // next ThrowIfCancellationRequested. Its continuation, which is tied to the same
            // token, is cancelled as well.
            if (this.tokenSource != null)
            {
                this.tokenSource.Cancel();
                this.tokenSource.Dispose();
            }

            // Grid cells may only be read on the UI thread, so the task works on these copies.
            var pcn = row.Cells["PCNColumn"].Text;
            var morning = row.Cells["MorningColumn"].Text;
            var noon = row.Cells["NoonColumn"].Text;
            var evening = row.Cells["EveningColumn"].Text;
            var night = row.Cells["NightColumn"].Text;
            // The repetition is read from the selected value list item when there is one.
            // Otherwise the cell text is kept and parsed later in the task.
            var repetitionList = row.Cells["RepetitionColumn"].ValueListResolved;
            var repetition_index = repetitionList != null ? repetitionList.SelectedItemIndex : -1;
            var cell_value = repetition_index != -1 ? repetitionList.GetValue(repetition_index) : null;
            var repetitionText = row.Cells["RepetitionColumn"].Text;
            var drugText = row.Cells["DrugColumn"].Text;

            this.tokenSource = new System.Threading.CancellationTokenSource();
            var token = this.tokenSource.Token;
            System.Threading.Tasks.Task<string> task = System.Threading.Tasks.Task.Factory.StartNew(
                delegate(object state)
                {
                    SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageData pd = null;
                    double amount = -1d;
                    // Without a PCN, or when the package's AmountNumeric is not positive, amount
                    // stays -1 and the task returns null without writing a date.
                    if (!String.IsNullOrEmpty(pcn))
                    {
                        // The cache is read into a local once, so the PCN check and the use of the
                        // package see the same object.
                        var cachedPackage = _ActualPackage;
                        if (cachedPackage != null && cachedPackage.PCN.Equals(pcn))
                            pd = cachedPackage;
                        else
                        {
                            pd = this._Presenter.GetMedicationPackage(pcn);
                            token.ThrowIfCancellationRequested();
                            if (pd != null && _ActualPackage != null && String.Compare(_ActualPackage.PCN, pd.PCN, System.StringComparison.InvariantCultureIgnoreCase) != 0)
                            {
                                if (_ActualPackage != null)
                                {
                                    lock (_ActualPackage)
                                        _ActualPackage = pd;
                                }
                                else
                                    _ActualPackage = pd;
                            }
                            else
                                if (_ActualPackage == null)
                                _ActualPackage = pd;
                        }
                        if (pd != null && pd.AmountNumeric > 0)
                            amount = pd.AmountNumeric;
                    }
                    token.ThrowIfCancellationRequested();

                    // dose adds up ParseTakingAdviceAmount for each of the four times whose text
                    // passes IsValidTakingAdvice; empty or invalid cells add nothing. The checks
                    // between steps let a newer edit stop the task early.
                    double dose = 0;
                    if (IsValidTakingAdvice(morning))
                        dose += Services.Medication.TakingPlan.Contract.TakingAdvice.ParseTakingAdviceAmount(morning);
                    token.ThrowIfCancellationRequested();
                    if (IsValidTakingAdvice(noon))
                        dose += Services.Medication.TakingPlan.Contract.TakingAdvice.ParseTakingAdviceAmount(noon);
                    token.ThrowIfCancellationRequested();
                    if (IsValidTakingAdvice(evening))
                        dose += Services.Medication.TakingPlan.Contract.TakingAdvice.ParseTakingAdviceAmount(evening);
                    token.ThrowIfCancellationRequested();
                    if (IsValidTakingAdvice(night))
                        dose += Services.Medication.TakingPlan.Contract.TakingAdvice.ParseTakingAdviceAmount(night);
                    token.ThrowIfCancellationRequested();

                    // if no morgens, noons etc are given we don't calculate the enough-until
                    if (dose == 0)
                        return null;

                    // repetitionAmount stays -1 unless a repetition is found. A parse exception is
                    // only traced, and any value below 1 ends the task without a date.
                    int repetitionAmount = -1;
                    System.DateTime enough_until_datum;
                    try
                    {
                        if (repetition_index != -1)
                        {
                            if (cell_value != null)
                                repetitionAmount = (Int32)Enum.Parse(typeof(Services.Medication.TakingPlan.Contract.RepetitionAdvice), cell_value.ToString(), false);
                            token.ThrowIfCancellationRequested();
                        }
                        else
                        {
                            // Leer oder als String? Das ist hier die Frage...
                            Services.Medication.TakingPlan.Contract.RepetitionAdvice result_repetition_index = 0;
                            // Typed text is parsed by RepetitionAdviceHelper.TryParse; if that
                            // fails, the amount keeps -1.
                            if (Services.Medication.TakingPlan.Contract.RepetitionAdviceHelper.TryParse(repetitionText, ref result_repetition_index))
                                repetitionAmount = (Int32)result_repetition_index;
                        }
                    }
                    catch (Exception ex)
                    {
                        token.ThrowIfCancellationRequested();
                        System.Diagnostics.Trace.WriteLine("Fehler beim Verrechnen der Wiederholungen auf das EnoughUntilDatum: " + ex.Message);
                    }
                    token.ThrowIfCancellationRequested();

                    // Example: a package with a positive amount but no parsable repetition returns
                    // null here, and the date cell stays empty as CellChange left it.
                    if (amount < 0 || repetitionAmount < 1)
                        return null;


                    token.ThrowIfCancellationRequested();
                    // The presenter computes the date from today, the daily dose, the package
                    // amount and the repetition. The cell is written through Invoke because the
                    // task runs off the UI thread, and Invoke waits until the UI thread has set
                    // the value.
                    enough_until_datum = TakingPlanPresenter.CalculateEnoughUntilDate(System.DateTime.Now, dose, amount, repetitionAmount);
                    token.ThrowIfCancellationRequested();
                    this.Invoke((MethodInvoker)delegate { row.Cells["EnoughUntilColumn"].Value = enough_until_datum; });
                    token.ThrowIfCancellationRequested();

                    // A date equal to today produces a warning text with the package name and PCN,
                    // which the continuation shows in a dialog.
                    if (enough_until_datum.Date == System.DateTime.Now.Date)
                    {
                        string warning;
                        if (pd != null)
                            warning = String.Format(@"""{0} [{1}]""", pd.Name, pd.PCN);
                        else
                            warning = drugText;
                        return warning;
                    }
                    return null;
                }, null, token);

            try
            {
                // The continuation runs on the synchronization context captured here, so this
                // method must be called on the UI thread. It re-enables the Up and Down buttons
                // that CellChange disabled, traces a faulted task and shows any warning through
                // SR.TakingPlanView_EnoughUntilInsufficientInfo.
                task.ContinueWith(delegate(System.Threading.Tasks.Task<string> antecedent)
                {
                    ToggleUpDownButtons(true);

                    if (antecedent.IsFaulted)
                    {
                        System.Diagnostics.Trace.WriteLine("Fehler beim Berechnen der EnoughUntil-Spalte: " + antecedent.Exception.GetBaseException().Message);
                        return;
                    }

                    // Result is read only after a fault is ruled out, since reading Result of a
                    // faulted task throws.
                    var warning = antecedent.Result;
                    if (!String.IsNullOrEmpty(warning))
                    {
                        string message = String.Format(SR.TakingPlanView_EnoughUntilInsufficientInfo, warning);
                        ShowInfoMessage(message);
                    }
                }, token, System.Threading.Tasks.TaskContinuationOptions.None,
                System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
            }
            catch (AggregateException ax)
            {
                if (task.IsCanceled)
                {
                    System.Diagnostics.Trace.WriteLine("Berechnungstask wurde abgebrochen");
                }
                else
                {
                    System.Diagnostics.Trace.WriteLine("Fehler beim Berechnen der EnoughUntil-Spalte: " + ax.Message);
                }
            }
            finally
            {
                // Only a task that has already reached a final state at this point is disposed;
                // one still running is not disposed here.
                if (task.Status == System.Threading.Tasks.TaskStatus.RanToCompletion || task.Status == System.Threading.Tasks.TaskStatus.Faulted || task.Status == System.Threading.Tasks.TaskStatus.Canceled)
                    task.Dispose();
            }
        }


        private delegate void ShowInfoMessageDelegate(string infoMessage);
        /// <summary>
        /// Re-invokes itself on the UI thread when needed, so the dialog is shown on the UI thread
        /// whichever thread calls it.
        /// </summary>
        private void ShowInfoMessage(string infoMessage)
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new ShowInfoMessageDelegate(this.ShowInfoMessage), infoMessage);
                return;
            }
            MessageDialog.Show(this, infoMessage);
        }

        /// <summary>
        /// Only the first five characters are checked, which matches the dose columns' MaxLength of
        /// 5. Example: 12.345 is cut to 12.34 and passes; 1,234 is already five characters long and
        /// fails, because at most two decimals are allowed. Null or empty text returns false.
        /// </summary>
        private bool IsValidTakingAdvice(string takingAdvice)
        {
            if (!String.IsNullOrEmpty(takingAdvice))
            {
                if (takingAdvice.Length > 5)
                {
                    takingAdvice = takingAdvice.Substring(0, 5);
                }

                return this._DailyAdviceRegex.IsMatch(takingAdvice);
            }

            return false;
        }

        /// <summary>
        /// Moves each selected row one place up or down, then renumbers all rows from 1. Moving up
        /// walks the list forward and moving down walks it backward, so adjacent selected rows move
        /// as a block. For rows at 2 and 3 moving down, 3 goes to 4 first and then 2 goes to 3; the
        /// other order would move 2 past 3 and then 3 back, leaving both in place. The list must be
        /// in grid order, as GetSelectedRows returns it.
        /// </summary>
        private void MoveRows(System.Collections.Generic.List<UltraGridRow> rows, bool moveUp)
        {
            if (rows != null && rows.Count > 0)
            {

                if (moveUp == true)
                {
                    //forward
                    for (int ri = 0; ri < rows.Count; ri++)
                    {
                        UltraGridRow actualrow = rows[ri];
                        int destinationIndex = moveUp ? actualrow.Index - 1 : actualrow.Index + 1;

                        // The first row that would leave the grid stops the loop, so with the top
                        // row selected nothing moves up.
                        if (destinationIndex < 0 || destinationIndex >= this.TakingPlanUG.Rows.Count)
                            break;

                        this.TakingPlanUG.Rows.Move(actualrow, destinationIndex);
                    }
                }
                else
                {
                    //backward
                    for (int ri = rows.Count - 1; ri >= 0; ri--)
                    {
                        UltraGridRow actualrow = rows[ri];
                        int destinationIndex = moveUp ? actualrow.Index - 1 : actualrow.Index + 1;

                        if (destinationIndex < 0 || destinationIndex >= this.TakingPlanUG.Rows.Count)
                            break;

                        this.TakingPlanUG.Rows.Move(actualrow, destinationIndex);
                    }
                }

                foreach (UltraGridRow ixrow in this.TakingPlanUG.Rows)
                {
                    ixrow.Cells["NumberColumn"].Value = ixrow.Index + 1;
                }
            }
        }

        /// <summary>
        /// Walks all grid rows and keeps the selected ones, so the result is in grid order; the
        /// list is empty when nothing is selected.
        /// </summary>
        private System.Collections.Generic.List<UltraGridRow> GetSelectedRows()
        {
            System.Collections.Generic.List<UltraGridRow> rows = new System.Collections.Generic.List<UltraGridRow>();
            if (this.TakingPlanUG.Rows != null)
            {
                foreach (UltraGridRow r in this.TakingPlanUG.Rows)
                {
                    if (r.Selected) rows.Add(r);
                }
            }
            return rows;
        }

        /// <summary>
        /// Asks whether a drug that is not divisible may be given as the entered amount. Yes is
        /// returned without asking for empty text, for 0 and for whole numbers per
        /// _IsWholeNumberRegex. Example: 2,5 in the morning column asks, while 2 or 3,0 does not.
        /// </summary>
        private DialogResult RaiseDivisableMessage(string drugName, string headerCaption, string takingAdviceValue)
        {
            var result = DialogResult.Yes;
            if (!string.IsNullOrEmpty(takingAdviceValue) && takingAdviceValue != "0" && !this._IsWholeNumberRegex.IsMatch(takingAdviceValue))
            {
                var message = String.Format(SR.TakingPlanView_DivisableQuestion, drugName, headerCaption, takingAdviceValue);
                result = MessageDialog.YesNo(this, message);
            }
            return result;
        }

        /// <summary>
        /// Sets the Up and Down buttons of the form to the respective state.
        /// </summary>
        /// <param name="enabled">Enabled when true, disabled otherwise.</param>
        private delegate void ToggleUpDownButtonsDelegate(bool enabled);
        /// <summary>
        /// Re-invokes itself on the UI thread when called from another thread, so it can be called
        /// from any thread.
        /// </summary>
        private void ToggleUpDownButtons(bool enabled)
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new ToggleUpDownButtonsDelegate(this.ToggleUpDownButtons), enabled);
                return;
            }
            this.btnUp.Enabled = enabled;
            this.btnDown.Enabled = enabled;
        }

        #region ISaveableView Members

        /// <summary>
        /// The presenter decides whether closing may go ahead; a Cancel answer keeps the view open.
        /// </summary>
        protected override void OnClosing(FormClosingEventArgs e)
        {
            if (this._Presenter.OnViewClosing() == DialogResult.Cancel)
                e.Cancel = true;
        }
        #endregion

        #region ITakingPlanLookup Members

        /// <summary>
        /// Builds a new Plan from the current screen. Header fields come from _Plan, so Load must
        /// have run first, and the comment comes from the notes box, with empty text stored as
        /// null. Packages come from every non-empty row in grid order, and Packages is null rather
        /// than an empty array when no row has data. PrintInBold comes from _Plan, which the check
        /// box handler keeps in step.
        /// </summary>
        Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Plan Services.Medication.TakingPlan.Contract.ITakingPlanLookup.Get()
        {
            Services.Medication.TakingPlan.Contract.Plan result = new Services.Medication.TakingPlan.Contract.Plan();
            result.PlanId = _Plan.PlanId;
            result.Comment = String.IsNullOrEmpty(this.NotesTB.Text) ? null : this.NotesTB.Text;
            result.CareProviderId = _Plan.CareProviderId;
            result.CostCenterId = _Plan.CostCenterId;
            result.CreatedDate = _Plan.CreatedDate;
            result.PatientId = _Plan.PatientId;
            result.PlanId = _Plan.PlanId;
            result.PrintInBold = _Plan.PrintInBold;

            var medList = new System.Collections.Generic.List<Services.Medication.TakingPlan.Contract.Package>();
            for (int rowIndex = 0; rowIndex < this.TakingPlanUG.Rows.Count; rowIndex++)
            {
                var package = CreatePackageFromRow(rowIndex);
                if (package != null)
                {
                    medList.Add(package);
                }
            }

            result.Packages = (medList.Count > 0) ? medList.ToArray() : null;

            return result;
        }

        /// <summary>
        /// Replaces the grid content with the plan's packages and keeps item as _Plan for later Get
        /// calls. Each non-null package becomes a row numbered from 1, and that number is also
        /// written back into the package object. Rows with a PCN get a read-only drug cell and rows
        /// with unit ST a read-only unit cell, the same locks SetSelectedMedication applies. A null
        /// or empty package array leaves only the blank row added at the end.
        /// </summary>
        void Services.Medication.TakingPlan.Contract.ITakingPlanLookup.Load(Services.Medication.TakingPlan.Contract.Plan item)
        {
            _Plan = item;
            this.NotesTB.Text = _Plan.Comment;

            takingPlanDataSource.Rows.Clear();

            if (item.Packages != null && item.Packages.Length != 0)
            {
                foreach (Services.Medication.TakingPlan.Contract.Package package in item.Packages)
                {
                    if (null != package)
                    {
                        UltraDataRow row = takingPlanDataSource.Rows.Add();

                        row.SetCellValue("NumberColumn", package.Number = row.Index + 1);
                        row.SetCellValue("DrugColumn", package.ToString());
                        row.SetCellValue("MorningColumn", package.MorningAdvice != null ? package.MorningAdvice.DisplayText : null);
                        row.SetCellValue("NoonColumn", package.NoonAdvice != null ? package.NoonAdvice.DisplayText : null);
                        row.SetCellValue("EveningColumn", package.EveningAdvice != null ? package.EveningAdvice.DisplayText : null);
                        row.SetCellValue("NightColumn", package.NightAdvice != null ? package.NightAdvice.DisplayText : null);
                        row.SetCellValue("WhenNecessaryColumn", package.WhenNecessaryAdvice != null ? package.WhenNecessaryAdvice.DisplayText : null);
                        row.SetCellValue("MealColumn", package.MealAdvice);
                        row.SetCellValue("UnitColumn", package.Unit);
                        row.SetCellValue("RepetitionColumn", package.RepetitionAdviceLocalized);
                        row.SetCellValue("EnoughUntilColumn", package.EnoughUntil);
                        row.SetCellValue("CommentColumn", package.Comment);
                        row.SetCellValue("PCNColumn", package.PCN);
                        row.SetCellValue("SourceColumn", package.Source);
                        row.SetCellValue("ReasonColumn", package.ReasonForIntake);

                        if (!String.IsNullOrEmpty(package.PCN))
                            this.TakingPlanUG.Rows[row.Index].Cells["DrugColumn"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

                        if (package.Unit == Services.Medication.TakingPlan.Contract.Unit.ST)
                            this.TakingPlanUG.Rows[row.Index].Cells["UnitColumn"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    }
                }
            }

            // If the value changes, CheckedChanged writes it back into _Plan, which already holds
            // it.
            if (this._Plan != null)
                this.PrintInBoldCB.Checked = this._Plan.PrintInBold;

            // Makes sure a blank row with a focused drug cell sits at the bottom, also for a plan
            // without packages.
            if (this.TakingPlanUG.Rows.Count == 0 || !this.IsLastRowEmpty())
            {
                AddNewRow(true /*focusOnNewRow*/);
            }
        }

        /// <summary>
        /// Returns true if last row IS empty; otherwise false
        /// </summary>
        /// <returns></returns>
        private bool IsLastRowEmpty()
        {
            // A grid without rows counts as having an empty last row.
            if (this.TakingPlanUG.Rows.Count > 0)
            {
                int lastRowIndex = this.TakingPlanUG.Rows.Count - 1;
                return this.IsRowEmpty(lastRowIndex);
            }
            return true;
        }

        /// <summary>
        /// Function checks if row with given index contains any data
        /// Returns true if row is empty;otherwise false.
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        private bool IsRowEmpty(Int32 rowIndex)
        {
            // An index past the last row counts as empty. NumberColumn and cells with null or
            // empty values are skipped, and any other value that is not one of the defaults below
            // makes the row non-empty.
            if (this.TakingPlanUG.Rows.Count > rowIndex)
            {
                foreach (Infragistics.Win.UltraWinGrid.UltraGridCell cell in this.TakingPlanUG.Rows[rowIndex].Cells)
                {
                    if (cell.Value != null && !String.IsNullOrEmpty(cell.Value.ToString()) && cell.Column.Key != "NumberColumn")
                    {
                        // Default values that AddNewRow and the value lists put into a fresh row
                        // do not count as data: empty repetition, no unit and the
                        // Medicamentendatenbank source.
                        if (cell.Column.Key == "RepetitionColumn" && cell.Value.ToString() == Services.Medication.TakingPlan.Contract.RepetitionAdviceHelper.Localize(Services.Medication.TakingPlan.Contract.RepetitionAdvice.Empty))
                            continue;
                        Services.Medication.TakingPlan.Contract.RepetitionAdvice repetitionAdvice;
                        // The empty-repetition check also applies to any column whose text parses to that
                        // enum name, not only RepetitionColumn.
                        if (Enum.TryParse<Services.Medication.TakingPlan.Contract.RepetitionAdvice>(cell.Value.ToString(), out repetitionAdvice) && repetitionAdvice == Services.Medication.TakingPlan.Contract.RepetitionAdvice.Empty)
                            continue;
                        if (cell.Column.Key == "UnitColumn" && cell.Value.ToString() == Services.Medication.TakingPlan.Contract.Unit.None.ToString())
                            continue;
                        if (cell.Column.Key == "SourceColumn" && cell.Value.ToString() == Services.Medication.TakingPlan.Contract.Source.Medicamentendatenbank.ToString())
                            continue;
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// This overload treats the package as Formulary, which the switch in the two-argument
        /// overload maps to the LocalDB source.
        /// </summary>
        public void SetSelectedMedication(SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageData pd)
        {
            SetSelectedMedication(pd, Dorrezo.Evlerio.Client.Services.Medication.PrescriptionPackageType.Formulary);
        }


        /// <summary>
        /// Fills the active row from a catalogue package, but only if that row has no PCN yet, so a
        /// row already tied to a package is not overwritten. It stores the PCN, locks the drug
        /// cell, sets the unit (locked for ST), writes "name [PCN]" as the drug text and records
        /// the source. A unit that fails to parse is logged and the remaining steps still run.
        /// Afterwards a blank row is added if the last row has data, and edit mode ends. Nothing
        /// happens when no row is active.
        /// </summary>
        public void SetSelectedMedication(SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageData pd, Dorrezo.Evlerio.Client.Services.Medication.PrescriptionPackageType medicationtype)
        {
            if (this.TakingPlanUG.ActiveRow != null)
            {
                if (String.IsNullOrEmpty(this.TakingPlanUG.ActiveRow.Cells["PCNColumn"].Text))
                {
                    this.TakingPlanUG.ActiveRow.Cells["PCNColumn"].Value = pd.PCN;
                    this.TakingPlanUG.ActiveRow.Cells["DrugColumn"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

                    try
                    {
                        // The catalogue's AmountUnit is converted through its integer value.
                        var unit = Services.Medication.TakingPlan.Contract.UnitHelper.ParseAmontUnit((int)pd.AmountUnit);
                        this.TakingPlanUG.ActiveRow.Cells["UnitColumn"].Value = unit;

                        if (unit == Services.Medication.TakingPlan.Contract.Unit.ST)
                            this.TakingPlanUG.ActiveRow.Cells["UnitColumn"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        else
                            this.TakingPlanUG.ActiveRow.Cells["UnitColumn"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

                    }
                    catch (Exception ex)
                    {
                        Common.Diagnostics.Log.Error(String.Format("Unable to parse unit: '{0}' as a Unit.", pd.AmountUnit), ex);
                    }

                    this.TakingPlanUG.ActiveRow.Cells["DrugColumn"].Value = String.Format("{0} [{1}]", pd.Name, pd.PCN);

                    // Medicament maps to Medicamentendatenbank, LegalBasisTakingPlan to Sonstiges,
                    // and every other type to LocalDB. The value is stored as the enum name, which
                    // CreatePackageFromRow parses back.
                    switch (medicationtype)
                    {
                        case PrescriptionPackageType.Medicament:
                            this.TakingPlanUG.ActiveRow.Cells["SourceColumn"].Value = Services.Medication.TakingPlan.Contract.Source.Medicamentendatenbank.ToString();
                            break;

                        case PrescriptionPackageType.LegalBasisTakingPlan:
                            this.TakingPlanUG.ActiveRow.Cells["SourceColumn"].Value = Services.Medication.TakingPlan.Contract.Source.Sonstiges.ToString();
                            break;

                        default:
                            this.TakingPlanUG.ActiveRow.Cells["SourceColumn"].Value = Services.Medication.TakingPlan.Contract.Source.LocalDB.ToString();
                            break;
                    }

                    // The row height is recomputed because the drug text has just grown.
                    this.TakingPlanUG.ActiveRow.PerformAutoSize();

                    if (!IsLastRowEmpty())
                        AddNewRow(false);

                    this.TakingPlanUG.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                }
            }
        }

        #endregion

        #region ITakingPlanView Members

        /// <summary>
        /// A stored plan is loaded by id through the presenter.
        /// </summary>
        void Dorrezo.Evlerio.Module.Medication.TakingPlan.ITakingPlanView.OpenTakingPlan(long planId)
        {
            this._Presenter.OnExistingPlanLoading(planId);
        }

        /// <summary>
        /// A plan passed as an object is handed to the presenter's LoadScannedInBMP.
        /// </summary>
        void Dorrezo.Evlerio.Module.Medication.TakingPlan.ITakingPlanView.OpenTakingPlan(Services.Medication.TakingPlan.Contract.Plan takingPlan)
        {
            this._Presenter.LoadScannedInBMP(takingPlan);
        }

        /// <summary>
        /// Asks once, with a singular or plural question, and then deletes every selected row. The
        /// selection is copied to an array first because deleting changes it. Delete(false)
        /// requests no grid prompt, so BeforeRowsDeleted does not ask a second time.
        /// </summary>
        void Dorrezo.Evlerio.Module.Medication.TakingPlan.ITakingPlanView.DeleteSelectedPackages()
        {
            if (this.TakingPlanUG.Selected.Rows != null && this.TakingPlanUG.Selected.Rows.Count > 0)
            {
                string question = (this.TakingPlanUG.Selected.Rows.Count == 1) ? SR.TakingPlan_DeleteSingleRowQuestion : SR.TakingPlan_DeleteQuestion;

                if (MessageDialog.YesNo(this, question) == DialogResult.Yes)
                {
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.TakingPlanUG.Selected.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().ToArray())
                    {
                        row.Delete(false);
                    }
                }
            }
        }

        void Dorrezo.Evlerio.Module.Medication.TakingPlan.ITakingPlanView.Add()
        {
            AddNewRow(true /*focusOnNewRow*/);
        }

        #endregion

        #region HandlerArea
        /// <summary>
        /// After a delete the grid keeps at least one row, the numbering restarts from 1 without
        /// gaps, and the receipt button follows the remaining selection.
        /// </summary>
        private void TakingPlanUG_AfterRowsDeleted(object sender, EventArgs e)
        {
            if (this.TakingPlanUG.Rows.Count == 0)
                AddNewRow(true /*focusOnNewRow*/);

            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow ixrow in this.TakingPlanUG.Rows)
            {
                ixrow.Cells["NumberColumn"].Value = ixrow.Index + 1;
            }
            this.SetReceiptButtonState(); // if the last row was deleted
        }

        private void TakingPlanUG_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            e.Row.Cells["NumberColumn"].Value = e.Row.Index + 1;    // Nummer im grid ab 1 beginnen lassen! 
            this.SetReceiptButtonState(); // if 1st row is inserted
        }

        /// <summary>
        /// The presenter's save returns a created date, which is stored in _Plan.
        /// </summary>
        private void SaveCommandEventHandler(object sender, CommandEventArgs e)
        {
            _Plan.CreatedDate = this._Presenter.OnSave(true);
        }

        /// <summary>
        /// Print, preview and settings pass the check box's current state as the bold flag and
        /// differ only in the first and third arguments: false and false here, true and false for
        /// preview, false and true for settings.
        /// </summary>
        private void PrintCommandEventHandler(object sender, CommandEventArgs e)
        {
            _Presenter.OnPrint(false, PrintInBoldCB.Checked, false);
        }

        /// <summary>
        /// With no selection nothing happens; the same holds for the Up button.
        /// </summary>
        private void MoveDownButton_Click(object sender, EventArgs e)
        {
            var list = GetSelectedRows();
            if (list.Count > 0)
                MoveRows(list, false);
        }

        private void MoveUpButton_Click(object sender, EventArgs e)
        {
            var list = GetSelectedRows();
            if (list.Count > 0)
                MoveRows(list, true);
        }

        private void PrintSettingsCommandEventHandler(object sender, CommandEventArgs e)
        {
            _Presenter.OnPrint(false, PrintInBoldCB.Checked, true);
        }

        private void PrintPreviewCommandEventHandler(object sender, CommandEventArgs e)
        {
            _Presenter.OnPrint(true, PrintInBoldCB.Checked, false);
        }

        /// <summary>
        /// Reacts to a committed cell value. Text columns resize the row. For dose columns, a
        /// non-empty value that fails IsValidTakingAdvice is left alone; otherwise the PCN's
        /// package is looked up through the _ActualPackage cache. If that package is not divisible,
        /// RaiseDivisableMessage may ask, and a No clears the cell. A unit of ST locks the unit
        /// cell.
        /// </summary>
        private void TakingPlanUG_AfterCellUpdate(object sender, CellEventArgs e)
        {
            switch (e.Cell.Column.Key)
            {
                case "DrugColumn":
                case "ReasonColumn":
                case "CommentColumn":
                    this.TakingPlanUG.ActiveRow.PerformAutoSize();
                    break;

                case "MorningColumn":
                case "NoonColumn":
                case "EveningColumn":
                case "NightColumn":
                case "WhenNecessaryColumn":
                    string s_value = e.Cell.Text;
                    if (!string.IsNullOrEmpty(s_value))
                    {
                        if (!IsValidTakingAdvice(s_value))
                            return;
                    }

                    var can_divide = true;
                    // Holen von Divisible
                    var pcn = e.Cell.Row.Cells["PCNColumn"].Text;
                    if (!String.IsNullOrEmpty(pcn))
                    {
                        SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageData pd = null;

                        var cachedPackage = _ActualPackage;
                        if (cachedPackage != null && cachedPackage.PCN.Equals(pcn))
                            pd = cachedPackage;
                        else
                        {
                            // Unlike the calculation task, this lookup runs on the UI thread.
                            pd = this._Presenter.GetMedicationPackage(pcn);
                            if (pd != null && _ActualPackage != null && _ActualPackage.PCN != pd.PCN)
                            {
                                if (_ActualPackage != null)
                                {
                                    lock (_ActualPackage)
                                        _ActualPackage = pd;
                                }
                                else
                                    _ActualPackage = pd;
                            }
                            else
                                if (_ActualPackage == null)
                                _ActualPackage = pd;
                        }

                        // A row without a PCN, or a lookup that returns null, counts as divisible,
                        // so no question is asked.
                        can_divide = pd == null ? true : pd.Divisible;
                    }

                    var drug_name = e.Cell.Row.Cells["DrugColumn"].Text;

                    if (!can_divide && RaiseDivisableMessage(drug_name, e.Cell.Column.Header.Caption, s_value) == DialogResult.No)
                    {
                        // Clearing the cell raises this handler again with empty text, which
                        // RaiseDivisableMessage answers with Yes, so no second question follows.
                        e.Cell.Row.Cells[e.Cell.Column.Key].Value = null;
                        return;
                    }
                    break;

                case "UnitColumn":
                    try
                    {
                        // This path parses the short notation and only ever locks the cell; a
                        // parse failure is logged and the cell stays editable.
                        var unit = Services.Medication.TakingPlan.Contract.UnitHelper.ParseShortNotation(e.Cell.Value as string);
                        if (unit == Services.Medication.TakingPlan.Contract.Unit.ST)
                            e.Cell.Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    }
                    catch (Exception ex)
                    {
                        Common.Diagnostics.Log.Error(String.Format("Unable to parse unit: '{0}' as a Unit.", e.Cell.Value), ex);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs on each edit. Editing the last row adds a blank row below without moving focus, so
        /// a blank row always stays at the bottom. The enough-until date is only maintained when
        /// the row's unit parses as ST.
        /// </summary>
        private void TakingPlanUG_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            #region Hinzufügen einer neuen Zeile
            if (e.Cell.Row.Index == this.TakingPlanUG.Rows.Count - 1)
            {
                AddNewRow(false /*focusOnNewRow*/);
            }
            #endregion

            #region Ermittlung des Aufbrauchdatums

            bool calculateRequired = false;

            var takingUnit = e.Cell.Row.Cells["UnitColumn"].Text;
            Services.Medication.TakingPlan.Contract.Unit unitValue = Services.Medication.TakingPlan.Contract.Unit.None;
            bool result = Services.Medication.TakingPlan.Contract.UnitHelper.TryParseLocalized(takingUnit, ref unitValue);

            // Example: for a row with no unit, or with any unit other than ST, the date is neither
            // cleared nor recalculated.
            if (!result || (result && unitValue != Services.Medication.TakingPlan.Contract.Unit.ST))
                return;

            // Neuberechnung der Aufbrauchdatum
            switch (e.Cell.Column.Key)
            {
                // Unit and repetition edits clear the date and recalculate only if the repetition
                // text parses; edits to a dose or the drug always clear the date and recalculate.
                case "UnitColumn":
                case "RepetitionColumn":
                    e.Cell.Row.Cells["EnoughUntilColumn"].Value = System.DBNull.Value;  // => damit die Spalte auch leer bleibt
                    Services.Medication.TakingPlan.Contract.RepetitionAdvice repetitionIndex = 0;
                    if (Services.Medication.TakingPlan.Contract.RepetitionAdviceHelper.TryParse(e.Cell.Row.Cells["RepetitionColumn"].Text, ref repetitionIndex))
                        calculateRequired = true;
                    break;

                case "MorningColumn":
                case "NoonColumn":
                case "EveningColumn":
                case "NightColumn":
                case "DrugColumn":
                    e.Cell.Row.Cells["EnoughUntilColumn"].Value = System.DBNull.Value;  // => damit die Spalte auch leer bleibt
                    calculateRequired = true;
                    break;
            }


            if (calculateRequired)
            {
                calculateRequired = false;
                // Up and Down stay disabled until the calculation's continuation re-enables them;
                // when a newer edit cancels this calculation, the newer one's continuation does
                // it.
                this.ToggleUpDownButtons(false);
                CalculateEnoughUntilColumn(this.TakingPlanUG.ActiveRow);
            }
            #endregion
        }

        //Damit Grid nicht zugemacht werden kann durch mix von Tatstatur/Maus.
        private void TakingPlanUG_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            // The grid's error dialog is suppressed, edit mode is left and the active cell is
            // cleared, so a rejected value is dropped instead of keeping the grid in edit mode.
            e.RaiseErrorEvent = false;
            e.StayInEditMode = false;
            this.TakingPlanUG.ActiveCell.Value = null;
        }

        /// <summary>
        /// Acts only on a layout that contains the TakingPlanBand defined by the data source. It
        /// sets localized header captions and creates the repetition, meal and unit value lists.
        /// The Exists checks keep a repeated InitializeLayout from adding the lists twice, and
        /// AddNewRow looks them up by the same keys.
        /// </summary>
        private void TakingPlanUG_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand rb = null;

            if (e != null && e.Layout != null && e.Layout.Bands != null && e.Layout.Bands.Exists("TakingPlanBand"))
            {
                rb = e.Layout.Bands["TakingPlanBand"];
                if (rb == null || rb.Columns == null)
                    return;
            }
            else
                return;

            for (int columnIndex = 0; columnIndex < rb.Columns.Count; columnIndex++)
            {
                if (rb.Columns[columnIndex] == null || rb.Columns[columnIndex].Header == null)
                    continue;

                String caption;
                switch (rb.Columns[columnIndex].Key)
                {
                    case "NumberColumn":
                        caption = SR.TakingPlanView_DrugNumber_Caption;
                        break;
                    case "DrugColumn":
                        caption = SR.TakingPlanView_Drug_Caption;
                        break;
                    case "MorningColumn":
                        caption = SR.TakingPlanView_Morning_Caption;
                        break;
                    case "NoonColumn":
                        caption = SR.TakingPlanView_Noon_Caption;
                        break;
                    case "EveningColumn":
                        caption = SR.TakingPlanView_Evening_Caption;
                        break;
                    case "NightColumn":
                        caption = SR.TakingPlanView_Night_Caption;
                        break;
                    case "WhenNecessaryColumn":
                        caption = SR.TakingPlanView_WhenNecessary_Caption;
                        break;
                    case "UnitColumn":
                        caption = SR.TakingPlanView_Unit_Caption;
                        break;
                    case "MealColumn":
                        caption = SR.TakingPlanView_Meal_Caption;
                        break;
                    case "RepetitionColumn":
                        caption = SR.TakingPlanView_Repetition_Caption;
                        break;
                    case "EnoughUntilColumn":
                        caption = SR.TakingPlanView_EnoughUntil_Caption;
                        break;
                    case "ReasonColumn":
                        caption = SR.TakingPlanView_Reason_Caption;
                        break;
                    case "CommentColumn":
                        caption = SR.TakingPlanView_Comment_Caption;
                        break;

                    default:
                        caption = null;
                        break;
                }
                // Columns without a case, such as PCN, source and the dummy number column, get an
                // empty caption.
                rb.Columns[columnIndex].Header.Caption = (caption != null) ? caption : String.Empty;
            }

            if (!e.Layout.ValueLists.Exists("RepetitionValueList"))
            {
                Infragistics.Win.ValueList list = e.Layout.ValueLists.Add("RepetitionValueList");
                TakingPlanPresenter.PopulateRepetitionValueList(list);
                rb.Columns["RepetitionColumn"].ValueList = list;
                // The empty repetition default is set on both the grid column and the data source column,
                // so rows created by either one start with it.
                rb.Columns["RepetitionColumn"].DefaultCellValue = Services.Medication.TakingPlan.Contract.RepetitionAdviceHelper.Localize(Services.Medication.TakingPlan.Contract.RepetitionAdvice.Empty);
                this.takingPlanDataSource.Band.Columns["RepetitionColumn"].DefaultValue = Services.Medication.TakingPlan.Contract.RepetitionAdviceHelper.Localize(Services.Medication.TakingPlan.Contract.RepetitionAdvice.Empty);
            }

            if (!e.Layout.ValueLists.Exists("MealValueList"))
            {
                Infragistics.Win.ValueList list = e.Layout.ValueLists.Add("MealValueList");
                TakingPlanPresenter.PopulateMealValueList(list);
                rb.Columns["MealColumn"].ValueList = list;
                // A new meal cell starts with the localized empty-meal text.
                rb.Columns["MealColumn"].DefaultCellValue = SR.TakingPlanView_MealEmpty;
            }

            if (!e.Layout.ValueLists.Exists("UnitValueList"))
            {
                Infragistics.Win.ValueList list = e.Layout.ValueLists.Add("UnitValueList");
                TakingPlanPresenter.PopulateUnitValueList(list);
                rb.Columns["UnitColumn"].ValueList = list;
            }
        }

        /// <summary>
        /// Every key release with an active cell puts the grid back into edit mode, so after
        /// keyboard navigation the cell can be typed into at once.
        /// </summary>
        private void TakingPlanUG_KeyUp(object sender, KeyEventArgs e)
        {
            // StartEditMode muss erst bei keyup passieren, weil ganz gemeine race-condition,
            // wenn ungünstige Funktion behandelt wird (z.B. EnumValuelist bei Enter)
            if (this.TakingPlanUG.ActiveCell != null)
            {
                TakingPlanUG.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
            }
        }

        /// <summary>
        /// Tab on the last row's comment cell adds a row and focuses its drug cell. Up and Down
        /// without Shift move one cell and re-enter edit mode. Return in a non-empty drug cell
        /// starts a catalogue search with that text and swallows the key. Left and Right pass
        /// through unchanged, and in the four dose columns other keys are filtered.
        /// </summary>
        private void TakingPlanUG_KeyDown(object sender, KeyEventArgs e)
        {
            var commentColumnKey = "CommentColumn";
            switch (e.KeyCode)
            {
                case Keys.Tab:

                    if (this.TakingPlanUG.ActiveRow != null && this.TakingPlanUG.ActiveCell != null && this.TakingPlanUG.ActiveRow.Index == this.TakingPlanUG.Rows.Count - 1 && this.TakingPlanUG.ActiveCell.Column.Key == commentColumnKey)
                    {
                        this.AddNewRow(true /*focusOnNewRow*/);
                        e.Handled = true;
                    }
                    break;

                case Keys.Up:
                    if (e.Shift == false)
                    {
                        this.TakingPlanUG.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.AboveCell);
                        this.TakingPlanUG.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ActivateCell);
                        this.TakingPlanUG.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                        this.TakingPlanUG.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                        e.Handled = true;
                    }
                    break;

                case Keys.Down:
                    if (e.Shift == false)
                    {
                        this.TakingPlanUG.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.BelowCell);
                        this.TakingPlanUG.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ActivateCell);
                        this.TakingPlanUG.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                        this.TakingPlanUG.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                        e.Handled = true;
                    }
                    break;

                case Keys.Return:
                    if (this.TakingPlanUG.ActiveCell != null && this.TakingPlanUG.ActiveCell.Column.Key.Equals("DrugColumn") && !String.IsNullOrEmpty(this.TakingPlanUG.ActiveCell.Text))
                    {
                        //Event soll so nicht auf die Datenbank gehen z.B. Speichern
                        e.SuppressKeyPress = true;
                        this._Presenter.OnMedicationSearch(this.TakingPlanUG.ActiveCell.Text);
                    }
                    break;
                case Keys.Left:
                    break;
                case Keys.Right:
                    break;

                default:
                    if (this.TakingPlanUG.ActiveCell != null)
                    {
                        var activecolumn = this.TakingPlanUG.ActiveCell.Column.Key;
                        if (activecolumn == "MorningColumn" || activecolumn == "NoonColumn" || activecolumn == "EveningColumn" || activecolumn == "NightColumn")
                        {
                            // nur Zahlen zulässig, reguläre Ausdrücke machen keinen Spaß :/
                            var reg_ex_numbers_only = new Regex(@"^\d+$");
                            //Damit nur diese Werte in diese Spalte eigeben werden können:
                            if (((e.KeyCode != Keys.Delete &&
                                e.KeyCode != Keys.Back) &&
                                e.KeyCode != Keys.Home &&
                                e.KeyCode != Keys.End &&
                                e.KeyCode != Keys.Oemcomma &&
                                e.KeyCode != Keys.OemPeriod &&
                                e.KeyCode != Keys.OemQuestion &&
                                e.KeyCode != Keys.Decimal &&
                                e.KeyCode != Keys.NumPad0 &&
                                e.KeyCode != Keys.NumPad1 &&
                                e.KeyCode != Keys.NumPad2 &&
                                e.KeyCode != Keys.NumPad3 &&
                                e.KeyCode != Keys.NumPad4 &&
                                e.KeyCode != Keys.NumPad5 &&
                                e.KeyCode != Keys.NumPad6 &&
                                e.KeyCode != Keys.NumPad7 &&
                                e.KeyCode != Keys.NumPad8 &&
                                e.KeyCode != Keys.NumPad9) && !reg_ex_numbers_only.IsMatch(((char)e.KeyValue).ToString()))
                            {
                                e.SuppressKeyPress = true;
                            }
                        }
                    }
                    break;
            }

        }

        /// <summary>
        /// Replaces the grid's own prompt with the view's dialog, worded for one or several rows;
        /// any answer other than Yes cancels the delete.
        /// </summary>
        private void TakingPlanUG_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            if (e.DisplayPromptMsg)
            {
                e.DisplayPromptMsg = false;
                var msg = e.Rows.Length == 1 ? SR.TakingPlan_DeleteSingleRowQuestion : SR.TakingPlan_DeleteQuestion;

                if (MessageDialog.YesNo(this, msg) != DialogResult.Yes)
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Replaces the designer texts with localized resources and sets up the medication search
        /// under DefaultSubViewKey.
        /// </summary>
        private void TakingPlanView_Load(object sender, EventArgs e)
        {
            this.NoteLabel.Text = SR.TakingPlanView_Notes;
            this.PrintInBoldCB.Text = SR.TakingPlanView_PrintInBold;
            this.CreateReceiptButton.Text = SR.TakingPlanView_CreateReceipt;

            _Presenter.InitializeMedicationSearch(DefaultSubViewKey, Client.AppRuntime.LayoutManager);
        }

        private void DeleteCommandEventHandler(object sender, CommandEventArgs e)
        {
            this._Presenter.OnDeletePackages();
        }

        private void CancelCommandEventHandler(object sender, CommandEventArgs e)
        {
            this._Presenter.OnAbort();
        }

        private void AddCommandEventHandler(object sender, CommandEventArgs e)
        {
            this._Presenter.OnAdd();
        }

        private void CentralPrintCommandEventHandler(object sender, CommandEventArgs e)
        {
            _Presenter.OnCentralPrint();
        }

        /// <summary>
        /// Sends the PCNs of the selected rows to the presenter to create a prescription. Example:
        /// with three rows selected and two of them having a PCN, an information message is shown
        /// first, and then the prescription is created for those two. If no selected row has a PCN,
        /// only the message appears.
        /// </summary>
        private void CreateReceiptButton_Click(object sender, EventArgs e)
        {
            if (this.TakingPlanUG.Selected.Rows.Count > 0)
            {
                System.Collections.Generic.List<string> PCNs = new System.Collections.Generic.List<string>();
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow selected_row in this.TakingPlanUG.Selected.Rows)
                {
                    var pcn = selected_row.Cells["PCNColumn"].Text;
                    if (!string.IsNullOrEmpty(pcn))
                    {
                        PCNs.Add(pcn);
                    }
                }
                if (this.TakingPlanUG.Selected.Rows.Count != PCNs.Count)
                {
                    MessageDialog.Show(this, SR.TakingPlan_MedicamentNotInDbInformation);
                }
                if (PCNs.Count > 0)
                {
                    this._Presenter.OnCreatePrescription(PCNs);
                }
            }
        }

        /// <summary>
        /// Saves first, passing false, and then reloads the same plan by id, or prepares a new plan
        /// when the id is below 0.
        /// </summary>
        private void RefreshCommandEventHandler(object sender, CommandEventArgs e)
        {
            _Plan.CreatedDate = _Presenter.OnSave(false);

            long planId = _Plan.PlanId;

            if (planId > -1)
            {
                _Presenter.OnExistingPlanLoading(planId);
            }
            else
                this._Presenter.OnNewPlanViewLoading();
        }

        private void TakingPlanUG_BeforeSelectChange(object sender, BeforeSelectChangeEventArgs e)
        {
        }

        /// <summary>
        /// Keeps _Plan.PrintInBold in step with the check box; Get reads the flag from there.
        /// </summary>
        private void PrintInBoldCB_CheckedChanged(object sender, EventArgs e)
        {
            if (this._Plan != null)
                this._Plan.PrintInBold = ((CheckBox)sender).Checked;
        }

        /// <summary>
        /// The button is enabled exactly while at least one row is selected; this is called after
        /// inserts, deletes and selection changes.
        /// </summary>
        private void SetReceiptButtonState()
        {
            this.CreateReceiptButton.Enabled = this.TakingPlanUG.Selected.Rows.Count > 0;
        }

        private void TakingPlanUG_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            this.SetReceiptButtonState();
        }

        #endregion

        private void ubtnPrintBMP_Click(object sender, EventArgs e)
        {
            _Presenter.PrintBMP(false, false);
        }

        #region ITakingPlanView Members

        /// <summary>
        /// This view works only with plain plans; all four BMP members throw NotSupportedException.
        /// </summary>
        public void LoadBMP(global::Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP.BMPlan item,
                            object pcnDetails)
        {
            throw new NotSupportedException();
        }

        public global::Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP.BMPlan GetBMP(bool PrintablePartsOnly,
                                                                                            bool dropInvalidItems,
                                                                                            out int invalidItemsCount)
        {
            throw new NotSupportedException();
        }

        public void OpenBMPlan(long bmpId)
        {
            throw new NotSupportedException();
        }

        public void OpenBMPlan(global::Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP.BMPlan bmPlan)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The grid is bound to takingPlanDataSource, whose band key
        /// TakingPlanBand is what InitializeLayout looks for. The four dose columns get MaxLength 5
        /// and the same pattern as _DailyAdviceRegex, PCNColumn and SourceColumn are hidden, and
        /// EnoughUntilColumn is a read-only date column. The data source types NumberColumn as an
        /// int that does not allow DBNull, which CreatePackageFromRow relies on when parsing it.
        /// The grid, button, check box and Load event handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TakingPlanBand", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NumberColumn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DrugColumn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MorningColumn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NoonColumn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EveningColumn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NightColumn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WhenNecessaryColumn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UnitColumn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MealColumn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RepetitionColumn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EnoughUntilColumn");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TakingPlanView));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CommentColumn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PCNColumn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SourceColumn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReasonColumn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NumberDummyColumn", 0);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup0", 531056891);
            Infragistics.Win.UltraWinGrid.RowLayout rowLayout1 = new Infragistics.Win.UltraWinGrid.RowLayout("tmpGroupLayout");
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo1 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "NumberColumn", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo2 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "DrugColumn", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo3 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "MorningColumn", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo4 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "NoonColumn", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo5 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "EveningColumn", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo6 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "NightColumn", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo7 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "WhenNecessaryColumn", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo8 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "UnitColumn", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo9 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "MealColumn", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo10 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "RepetitionColumn", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo11 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "EnoughUntilColumn", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo12 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "CommentColumn", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo13 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "PCNColumn", -1, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo14 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "SourceColumn", -1, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo15 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "ReasonColumn", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo16 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "NumberDummyColumn", 0, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo17 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Group, "NewGroup0", -1, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("NumberColumn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DrugColumn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MorningColumn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("NoonColumn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("EveningColumn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("NightColumn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("WhenNecessaryColumn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("UnitColumn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("MealColumn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("RepetitionColumn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("EnoughUntilColumn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CommentColumn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("PCNColumn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SourceColumn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ReasonColumn");
            this.TakingPlanViewGB = new System.Windows.Forms.GroupBox();
            this.ubtnPrintBMP = new Infragistics.Win.Misc.UltraButton();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.CreateReceiptButton = new Infragistics.Win.Misc.UltraButton();
            this.PrintInBoldCB = new System.Windows.Forms.CheckBox();
            this.NotesTB = new System.Windows.Forms.TextBox();
            this.NoteLabel = new System.Windows.Forms.Label();
            this.TakingPlanUG = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.takingPlanDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.TakingPlanViewGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TakingPlanUG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.takingPlanDataSource)).BeginInit();
            this.SuspendLayout();
            // 
            // TakingPlanViewGB
            // 
            this.TakingPlanViewGB.BackColor = System.Drawing.SystemColors.Window;
            this.TakingPlanViewGB.Controls.Add(this.ubtnPrintBMP);
            this.TakingPlanViewGB.Controls.Add(this.btnUp);
            this.TakingPlanViewGB.Controls.Add(this.btnDown);
            this.TakingPlanViewGB.Controls.Add(this.CreateReceiptButton);
            this.TakingPlanViewGB.Controls.Add(this.PrintInBoldCB);
            this.TakingPlanViewGB.Controls.Add(this.NotesTB);
            this.TakingPlanViewGB.Controls.Add(this.NoteLabel);
            this.TakingPlanViewGB.Controls.Add(this.TakingPlanUG);
            this.TakingPlanViewGB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TakingPlanViewGB.Location = new System.Drawing.Point(0, 0);
            this.TakingPlanViewGB.Name = "TakingPlanViewGB";
            this.TakingPlanViewGB.Size = new System.Drawing.Size(690, 402);
            this.TakingPlanViewGB.TabIndex = 0;
            this.TakingPlanViewGB.TabStop = false;
            this.TakingPlanViewGB.Text = "Medikamenteneinnahmeplan";
            // 
            // ubtnPrintBMP
            // 
            this.ubtnPrintBMP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnPrintBMP.Location = new System.Drawing.Point(245, 373);
            this.ubtnPrintBMP.Name = "ubtnPrintBMP";
            this.ubtnPrintBMP.Size = new System.Drawing.Size(294, 23);
            this.ubtnPrintBMP.TabIndex = 9;
            this.ubtnPrintBMP.Text = "&Bundeseinheitlichen Medikationsplan (BMP) drucken";
            this.ubtnPrintBMP.Click += new System.EventHandler(this.ubtnPrintBMP_Click);
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp.Image = ((System.Drawing.Image)(SR.up));
            this.btnUp.Location = new System.Drawing.Point(659, 19);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(25, 24);
            this.btnUp.TabIndex = 8;
            this.btnUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.MoveUpButton_Click);
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.Image = ((System.Drawing.Image)(SR.down));
            this.btnDown.Location = new System.Drawing.Point(659, 49);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(25, 24);
            this.btnDown.TabIndex = 7;
            this.btnDown.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.MoveDownButton_Click);
            // 
            // CreateReceiptButton
            // 
            this.CreateReceiptButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CreateReceiptButton.Enabled = false;
            this.CreateReceiptButton.Location = new System.Drawing.Point(555, 373);
            this.CreateReceiptButton.Name = "CreateReceiptButton";
            this.CreateReceiptButton.Size = new System.Drawing.Size(99, 23);
            this.CreateReceiptButton.TabIndex = 4;
            this.CreateReceiptButton.Text = "&Rezept erstellen";
            this.CreateReceiptButton.Click += new System.EventHandler(this.CreateReceiptButton_Click);
            // 
            // PrintInBoldCB
            // 
            this.PrintInBoldCB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PrintInBoldCB.AutoSize = true;
            this.PrintInBoldCB.Location = new System.Drawing.Point(24, 377);
            this.PrintInBoldCB.Name = "PrintInBoldCB";
            this.PrintInBoldCB.Size = new System.Drawing.Size(76, 17);
            this.PrintInBoldCB.TabIndex = 3;
            this.PrintInBoldCB.Text = "Großdruck";
            this.PrintInBoldCB.UseVisualStyleBackColor = true;
            this.PrintInBoldCB.CheckedChanged += new System.EventHandler(this.PrintInBoldCB_CheckedChanged);
            // 
            // NotesTB
            // 
            this.NotesTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.NotesTB.Location = new System.Drawing.Point(74, 287);
            this.NotesTB.Multiline = true;
            this.NotesTB.Name = "NotesTB";
            this.NotesTB.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.NotesTB.Size = new System.Drawing.Size(580, 80);
            this.NotesTB.TabIndex = 2;
            // 
            // NoteLabel
            // 
            this.NoteLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.NoteLabel.AutoSize = true;
            this.NoteLabel.Location = new System.Drawing.Point(21, 290);
            this.NoteLabel.Name = "NoteLabel";
            this.NoteLabel.Size = new System.Drawing.Size(47, 13);
            this.NoteLabel.TabIndex = 1;
            this.NoteLabel.Text = "Hinweis:";
            // 
            // TakingPlanUG
            // 
            this.TakingPlanUG.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TakingPlanUG.DataSource = this.takingPlanDataSource;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            this.TakingPlanUG.DisplayLayout.Appearance = appearance1;
            this.TakingPlanUG.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn1.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(21, 0);
            ultraGridColumn1.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn1.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn1.TabStop = false;
            ultraGridColumn1.Width = 100;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn2.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            ultraGridColumn2.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.MaxLength = 160;
            ultraGridColumn2.RowLayoutColumnInfo.OriginX = 1;
            ultraGridColumn2.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn2.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(55, 0);
            ultraGridColumn2.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn2.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.MaxLength = 5;
            ultraGridColumn3.RegexPattern = "^([1-9]{1}\\d{0,2}[\\/]\\d+)$|^(\\d+|\\d{1,3}([\\,\\.]\\d{1,2}){0,1})$";
            ultraGridColumn3.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn3.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn3.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(30, 0);
            ultraGridColumn3.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn3.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.MaxLength = 5;
            ultraGridColumn4.RegexPattern = "^([1-9]{1}\\d{0,2}[\\/]\\d+)$|^(\\d+|\\d{1,3}([\\,\\.]\\d{1,2}){0,1})$";
            ultraGridColumn4.RowLayoutColumnInfo.OriginX = 3;
            ultraGridColumn4.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn4.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(33, 0);
            ultraGridColumn4.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn4.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.MaxLength = 5;
            ultraGridColumn5.RegexPattern = "^([1-9]{1}\\d{0,2}[\\/]\\d+)$|^(\\d+|\\d{1,3}([\\,\\.]\\d{1,2}){0,1})$";
            ultraGridColumn5.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn5.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn5.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(29, 0);
            ultraGridColumn5.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn5.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.MaxLength = 5;
            ultraGridColumn6.RegexPattern = "^([1-9]{1}\\d{0,2}[\\/]\\d+)$|^(\\d+|\\d{1,3}([\\,\\.]\\d{1,2}){0,1})$";
            ultraGridColumn6.RowLayoutColumnInfo.OriginX = 5;
            ultraGridColumn6.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn6.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(27, 0);
            ultraGridColumn6.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn6.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn7.Header.VisiblePosition = 13;
            ultraGridColumn7.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn7.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn7.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(63, 18);
            ultraGridColumn7.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn7.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn8.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn8.Header.VisiblePosition = 6;
            ultraGridColumn8.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn8.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn8.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(68, 0);
            ultraGridColumn8.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn8.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn8.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn9.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn9.Header.VisiblePosition = 7;
            ultraGridColumn9.RowLayoutColumnInfo.OriginX = 9;
            ultraGridColumn9.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn9.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(45, 0);
            ultraGridColumn9.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn9.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn9.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn10.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn10.Header.VisiblePosition = 8;
            ultraGridColumn10.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn10.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn10.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(114, 0);
            ultraGridColumn10.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn10.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn10.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
            ultraGridColumn11.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn11.DefaultCellValue = resources.GetObject("ultraGridColumn11.DefaultCellValue");
            ultraGridColumn11.Header.VisiblePosition = 9;
            ultraGridColumn11.RowLayoutColumnInfo.OriginX = 13;
            ultraGridColumn11.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn11.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(37, 0);
            ultraGridColumn11.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn11.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn11.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            ultraGridColumn12.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn12.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            ultraGridColumn12.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn12.Header.VisiblePosition = 10;
            ultraGridColumn12.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn12.RowLayoutColumnInfo.OriginX = 1;
            ultraGridColumn12.RowLayoutColumnInfo.OriginY = 2;
            ultraGridColumn12.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(464, 0);
            ultraGridColumn12.RowLayoutColumnInfo.SpanX = 10;
            ultraGridColumn12.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn13.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn13.Header.VisiblePosition = 11;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn13.RowLayoutColumnInfo.OriginX = 14;
            ultraGridColumn13.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn13.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 18);
            ultraGridColumn13.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn13.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn14.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn14.Header.VisiblePosition = 12;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn14.RowLayoutColumnInfo.OriginX = 15;
            ultraGridColumn14.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn14.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 18);
            ultraGridColumn14.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn14.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn15.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn15.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            ultraGridColumn15.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn15.Header.VisiblePosition = 14;
            ultraGridColumn15.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn15.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn15.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(124, 0);
            ultraGridColumn15.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn15.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn16.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn16.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn16.Header.VisiblePosition = 15;
            ultraGridColumn16.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn16.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn16.RowLayoutColumnInfo.OriginY = 1;
            ultraGridColumn16.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(21, 0);
            ultraGridColumn16.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn16.RowLayoutColumnInfo.SpanY = 1;
            ultraGridColumn16.TabStop = false;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16});
            ultraGridBand1.GroupHeadersVisible = false;
            ultraGridGroup1.Header.Caption = "TakingPlanGroup";
            ultraGridGroup1.Key = "NewGroup0";
            ultraGridGroup1.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup1.RowLayoutGroupInfo.OriginX = 0;
            ultraGridGroup1.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup1.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup1.RowLayoutGroupInfo.SpanY = 2;
            ultraGridBand1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup1});
            ultraGridBand1.LevelCount = 2;
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            ultraGridBand1.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            ultraGridBand1.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            ultraGridBand1.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            ultraGridBand1.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            rowLayoutColumnInfo1.OriginX = 0;
            rowLayoutColumnInfo1.OriginY = 0;
            rowLayoutColumnInfo1.PreferredCellSize = new System.Drawing.Size(41, 0);
            rowLayoutColumnInfo1.SpanX = 1;
            rowLayoutColumnInfo1.SpanY = 1;
            rowLayoutColumnInfo2.OriginX = 1;
            rowLayoutColumnInfo2.OriginY = 0;
            rowLayoutColumnInfo2.PreferredCellSize = new System.Drawing.Size(125, 0);
            rowLayoutColumnInfo2.SpanX = 1;
            rowLayoutColumnInfo2.SpanY = 1;
            rowLayoutColumnInfo3.OriginX = 2;
            rowLayoutColumnInfo3.OriginY = 0;
            rowLayoutColumnInfo3.PreferredCellSize = new System.Drawing.Size(64, 0);
            rowLayoutColumnInfo3.SpanX = 1;
            rowLayoutColumnInfo3.SpanY = 1;
            rowLayoutColumnInfo4.OriginX = 3;
            rowLayoutColumnInfo4.OriginY = 0;
            rowLayoutColumnInfo4.PreferredCellSize = new System.Drawing.Size(67, 0);
            rowLayoutColumnInfo4.SpanX = 1;
            rowLayoutColumnInfo4.SpanY = 1;
            rowLayoutColumnInfo5.OriginX = 4;
            rowLayoutColumnInfo5.OriginY = 0;
            rowLayoutColumnInfo5.PreferredCellSize = new System.Drawing.Size(56, 0);
            rowLayoutColumnInfo5.SpanX = 1;
            rowLayoutColumnInfo5.SpanY = 1;
            rowLayoutColumnInfo6.OriginX = 5;
            rowLayoutColumnInfo6.OriginY = 0;
            rowLayoutColumnInfo6.PreferredCellSize = new System.Drawing.Size(55, 0);
            rowLayoutColumnInfo6.SpanX = 1;
            rowLayoutColumnInfo6.SpanY = 1;
            rowLayoutColumnInfo7.OriginX = 6;
            rowLayoutColumnInfo7.OriginY = 0;
            rowLayoutColumnInfo7.PreferredCellSize = new System.Drawing.Size(0, 18);
            rowLayoutColumnInfo7.SpanX = 2;
            rowLayoutColumnInfo7.SpanY = 1;
            rowLayoutColumnInfo8.OriginX = 7;
            rowLayoutColumnInfo8.OriginY = 0;
            rowLayoutColumnInfo8.PreferredCellSize = new System.Drawing.Size(49, 0);
            rowLayoutColumnInfo8.SpanX = 1;
            rowLayoutColumnInfo8.SpanY = 1;
            rowLayoutColumnInfo9.OriginX = 8;
            rowLayoutColumnInfo9.OriginY = 0;
            rowLayoutColumnInfo9.PreferredCellSize = new System.Drawing.Size(85, 0);
            rowLayoutColumnInfo9.SpanX = 1;
            rowLayoutColumnInfo9.SpanY = 1;
            rowLayoutColumnInfo10.OriginX = 9;
            rowLayoutColumnInfo10.OriginY = 0;
            rowLayoutColumnInfo10.PreferredCellSize = new System.Drawing.Size(75, 0);
            rowLayoutColumnInfo10.SpanX = 1;
            rowLayoutColumnInfo10.SpanY = 1;
            rowLayoutColumnInfo11.OriginX = 12;
            rowLayoutColumnInfo11.OriginY = 0;
            rowLayoutColumnInfo11.PreferredCellSize = new System.Drawing.Size(74, 0);
            rowLayoutColumnInfo11.SpanX = 1;
            rowLayoutColumnInfo11.SpanY = 1;
            rowLayoutColumnInfo12.OriginX = 10;
            rowLayoutColumnInfo12.OriginY = 0;
            rowLayoutColumnInfo12.PreferredCellSize = new System.Drawing.Size(630, 0);
            rowLayoutColumnInfo12.SpanX = 1;
            rowLayoutColumnInfo12.SpanY = 1;
            rowLayoutColumnInfo13.OriginX = 13;
            rowLayoutColumnInfo13.OriginY = 0;
            rowLayoutColumnInfo13.PreferredCellSize = new System.Drawing.Size(0, 18);
            rowLayoutColumnInfo13.SpanX = 2;
            rowLayoutColumnInfo13.SpanY = 1;
            rowLayoutColumnInfo14.OriginX = 14;
            rowLayoutColumnInfo14.OriginY = 0;
            rowLayoutColumnInfo14.PreferredCellSize = new System.Drawing.Size(0, 18);
            rowLayoutColumnInfo14.SpanX = 2;
            rowLayoutColumnInfo14.SpanY = 1;
            rowLayoutColumnInfo15.OriginX = 11;
            rowLayoutColumnInfo15.OriginY = 0;
            rowLayoutColumnInfo15.PreferredCellSize = new System.Drawing.Size(100, 0);
            rowLayoutColumnInfo15.SpanX = 1;
            rowLayoutColumnInfo15.SpanY = 1;
            rowLayoutColumnInfo16.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            rowLayoutColumnInfo16.OriginX = 0;
            rowLayoutColumnInfo16.OriginY = 1;
            rowLayoutColumnInfo16.PreferredCellSize = new System.Drawing.Size(41, 0);
            rowLayoutColumnInfo16.SpanX = 1;
            rowLayoutColumnInfo16.SpanY = 1;
            rowLayout1.ColumnInfos.AddRange(new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo[] {
            rowLayoutColumnInfo1,
            rowLayoutColumnInfo2,
            rowLayoutColumnInfo3,
            rowLayoutColumnInfo4,
            rowLayoutColumnInfo5,
            rowLayoutColumnInfo6,
            rowLayoutColumnInfo7,
            rowLayoutColumnInfo8,
            rowLayoutColumnInfo9,
            rowLayoutColumnInfo10,
            rowLayoutColumnInfo11,
            rowLayoutColumnInfo12,
            rowLayoutColumnInfo13,
            rowLayoutColumnInfo14,
            rowLayoutColumnInfo15,
            rowLayoutColumnInfo16,
            rowLayoutColumnInfo17});
            rowLayout1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            ultraGridBand1.RowLayouts.AddRange(new Infragistics.Win.UltraWinGrid.RowLayout[] {
            rowLayout1});
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.TakingPlanUG.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.TakingPlanUG.DisplayLayout.MaxColScrollRegions = 1;
            this.TakingPlanUG.DisplayLayout.MaxRowScrollRegions = 1;
            this.TakingPlanUG.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            this.TakingPlanUG.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.TakingPlanUG.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Synchronized;
            this.TakingPlanUG.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.TakingPlanUG.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.TakingPlanUG.DisplayLayout.Override.ColumnSizingArea = Infragistics.Win.UltraWinGrid.ColumnSizingArea.HeadersOnly;
            this.TakingPlanUG.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.TakingPlanUG.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            this.TakingPlanUG.DisplayLayout.Override.RowSizingArea = Infragistics.Win.UltraWinGrid.RowSizingArea.EntireRow;
            this.TakingPlanUG.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.TakingPlanUG.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.TakingPlanUG.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.False;
            this.TakingPlanUG.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.TakingPlanUG.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.TakingPlanUG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TakingPlanUG.Location = new System.Drawing.Point(6, 19);
            this.TakingPlanUG.Name = "TakingPlanUG";
            this.TakingPlanUG.RowUpdateCancelAction = Infragistics.Win.UltraWinGrid.RowUpdateCancelAction.RetainDataAndActivation;
            this.TakingPlanUG.Size = new System.Drawing.Size(648, 262);
            this.TakingPlanUG.TabIndex = 0;
            this.TakingPlanUG.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.TakingPlanUG_AfterCellUpdate);
            this.TakingPlanUG.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.TakingPlanUG_InitializeLayout);
            this.TakingPlanUG.AfterRowsDeleted += new System.EventHandler(this.TakingPlanUG_AfterRowsDeleted);
            this.TakingPlanUG.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.TakingPlanUG_AfterRowInsert);
            this.TakingPlanUG.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.TakingPlanUG_CellChange);
            this.TakingPlanUG.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.TakingPlanUG_AfterSelectChange);
            this.TakingPlanUG.BeforeSelectChange += new Infragistics.Win.UltraWinGrid.BeforeSelectChangeEventHandler(this.TakingPlanUG_BeforeSelectChange);
            this.TakingPlanUG.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.TakingPlanUG_BeforeRowsDeleted);
            this.TakingPlanUG.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.TakingPlanUG_CellDataError);
            this.TakingPlanUG.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TakingPlanUG_KeyDown);
            this.TakingPlanUG.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TakingPlanUG_KeyUp);
            // 
            // takingPlanDataSource
            // 
            ultraDataColumn1.AllowDBNull = Infragistics.Win.DefaultableBoolean.False;
            ultraDataColumn1.DataType = typeof(int);
            ultraDataColumn11.DataType = typeof(System.DateTime);
            this.takingPlanDataSource.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13,
            ultraDataColumn14,
            ultraDataColumn15});
            this.takingPlanDataSource.Band.Key = "TakingPlanBand";
            // 
            // TakingPlanView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TakingPlanViewGB);
            this.Name = "TakingPlanView";
            this.Size = new System.Drawing.Size(690, 402);
            this.Load += new System.EventHandler(this.TakingPlanView_Load);
            this.TakingPlanViewGB.ResumeLayout(false);
            this.TakingPlanViewGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TakingPlanUG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.takingPlanDataSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
    #endregion
}

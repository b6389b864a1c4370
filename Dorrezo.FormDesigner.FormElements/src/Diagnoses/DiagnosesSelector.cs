/*
 * A patient-diagnosis dropdown form element built on an Infragistics combo grid. It binds a list
 * of FormDiagnosis items with a placeholder row first, styles and sizes the grid, and coordinates
 * selections with other selectors through one static DiagnosesManager. Setting Diagnoses runs
 * PreProcessUi to add localized columns, binds the list, then runs PostProcessUi to hide internal
 * columns, set tooltips and fit widths to the active view. Row clicks, manager assignments and
 * loaded form data all change the selection through the SelectedDiagnosis setter, which refuses
 * codes in the manager's global selection and codes barred in AU mode. The Data setter needs
 * Diagnoses bound first to match the stored code, and ApplyDataChanges writes the selected code
 * back to the row Data found.
 */
namespace Dorrezo.FormDesigner.FormElements.Diagnoses
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Text;
    using System.Drawing;
    using System.Windows.Forms;

    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;

    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.Layouts;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.FormDesigner.Common;
    using Dorrezo.FormDesigner.FormElements;
    using Dorrezo.FormDesigner.FormElements.Binding;
    using Dorrezo.FormDesigner.FormElements.Localization;
    using Dorrezo.FormDesigner.FormElements.Printing;
    using Dorrezo.FormDesigner.FormElements.Serializer;
    using SR = Dorrezo.FormDesigner.FormElements.SR;

    /// <summary>
    /// This form element depicts a dropdown box containing a number of diagnoses for the current patient.
    /// It's behaviour is controlled by the IDiagnosesSelector interface.
    /// </summary>
    public class DiagnosesSelector : UltraCombo, IDiagnosesSelector, ICollectionBasedElement, IFormElement, IValidatable
    {
        #region Types

        /// <summary>
        /// Internal class for constant manipulation.
        /// Used to increase performance over the DataRow-based constants from the 
        /// designer constants class that also has to have an artificial redundancy.
        /// </summary>
        class SelectorConstants
        {
            #region Constants

            /// <summary>
            /// Most of these are grid column keys looked up after binding, or display and value
            /// member names, so they have to match the member names of the bound FormDiagnosis
            /// items; the constructor's localized column table uses the same literals.
            /// </summary>
            public const string IsPrimary = "IsPrimary";
            public const string Date = "Date";
            public const string IcdCode = "IcdCode";
            public const string DiagnosisText = "DiagnosisText";
            public const string DiagnosisSureness = "DiagnosisSureness";
            public const string SideLocalization = "SideLocalization";
            public const string ScheinDiagnosisId = "ScheinDiagnosisId";
            /// <summary>
            /// Assigned once in the constructor; the public BindingKey setter ignores any later
            /// value.
            /// </summary>
            public const string DiagnosesBindingKey = "/Patient/Diagnoses";
            public const string IsAccountable = "IsAccountable";
            /// <summary>
            /// Compared case-insensitively against IcdCode; in AU mode a diagnosis with this code
            /// is hidden from the dropdown, refused on assignment and rejected by the
            /// SelectedDiagnosis setter.
            /// </summary>
            public const string UUU = "UUU";

            #endregion

            #region Constructors

            private SelectorConstants()
            {
                // this class is static only
            }

            #endregion
        }

        #endregion

        #region Events

        /// <summary>
        /// This event is raised when the current selection of the selector changes.
        /// </summary>
        public event System.EventHandler<SelectedDiagnosisChangedEventArgs> SelectedDiagnosisChanged;

        #endregion

        #region Fields

        /// <summary>
        /// Maps a column key to a pair of short header caption (Key) and long header tooltip
        /// (Value). Being static, it is filled once by the first constructor and then shared by
        /// every selector.
        /// </summary>
        static Dictionary<string, KeyValuePair<string, string>> _LocalizedColumnDictionary =
            new Dictionary<string, KeyValuePair<string, string>>();

        /// <summary>
        /// One manager for every selector in the process; instances register in OnParentChanged and
        /// unregister in Dispose, and it supplies the global selection used for hiding rows,
        /// refusing duplicates, printing and validation.
        /// </summary>
        static DiagnosesManager _Manager = new DiagnosesManager();

        string _UniqueIdentifier;

        /// <summary>
        /// While true, OnSelectedDiagnosisChanged raises nothing; OnDiagnosisAssigned sets it
        /// around its selection change, and the internal property lets other code do the same.
        /// </summary>
        bool _SuppressSelectedDiagnosisChanged;
        /// <summary>
        /// Last diagnosis cached by the getter or stored by the setter; the setter compares it by
        /// reference with global selection entries, so re-applying this selector's own cached
        /// object is not refused.
        /// </summary>
        FormDiagnosis _SelectedDiagnosis;

        FormSet _Data;
        /// <summary>
        /// Form data row located by the Data setter for this element's Name; ApplyDataChanges
        /// writes the selected code into it.
        /// </summary>
        FormSet.FormDataRow _RelatedRow;

        string _FamilyName;

        FormElementShared _SharedProps;

        /// <summary>
        /// Standard by default; AU mode adds the UUU and primary-but-not-accountable restrictions
        /// and the primary-diagnosis validation rule.
        /// </summary>
        SelectorMode _SelectorMode = SelectorMode.Standard;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the DiagnosesSelector class.
        /// </summary>
        public DiagnosesSelector()
        {
            // Only the first constructed selector fills the shared table; the sureness and side
            // localization entries get separate short captions and long tooltips, the other
            // columns use one text for both.
            if (_LocalizedColumnDictionary.Count == 0)
            {
                _LocalizedColumnDictionary["Date"] = new KeyValuePair<string, string>(
                    SR.DiagnosesSelector_Date, SR.DiagnosesSelector_Date);
                _LocalizedColumnDictionary["IcdCode"] = new KeyValuePair<string, string>(
                    SR.DiagnosesSelector_IcdCode, SR.DiagnosesSelector_IcdCode);
                _LocalizedColumnDictionary["DiagnosisText"] = new KeyValuePair<string, string>(
                    SR.DiagnosesSelector_Diagnose, SR.DiagnosesSelector_Diagnose);
                _LocalizedColumnDictionary["DiagnosisSureness"] = new KeyValuePair<string, string>(
                    SR.DiagnosesSelector_DiagnosisSureness_Short, SR.DiagnosesSelector_DiagnosisSureness_Long);
                _LocalizedColumnDictionary["SideLocalization"] = new KeyValuePair<string, string>(
                    SR.DiagnosesSelector_SideLocalization_Short, SR.DiagnosesSelector_SideLocalization_Long);
            }

            // _SharedProps has to exist before BindingKey is assigned at the end of the
            // constructor, because the key is stored there.
            _SharedProps = new FormElementShared(this);
            Font = FormElementShared.Font;

            // Both handlers are detached again in Dispose.
            RowSelected += OnRowSelected;
            this.BeforeDropDown += this.OnBeforeDropDown;

            _SharedProps.BindingKey = SelectorConstants.DiagnosesBindingKey;
        }

        #endregion

        #region Methods

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            // Registration happens on every parent change, not only once; outside the designer the
            // manager is then told the current selection, which is null when nothing real is
            // selected.
            _Manager.Register(this);

            if (!DesignMode)
                _Manager.OnSelectedDiagnosisChanged(
                    this, new SelectedDiagnosisChangedEventArgs(SelectedDiagnosis));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!DesignMode)
            {
                // Return with text that differs from the selected diagnosis code counts as a
                // manual entry and is handed to the manager. Every other key on this branch
                // goes straight to the base key handling.
                if (e.KeyCode != Keys.Return || string.IsNullOrEmpty(Text) ||
                    (SelectedDiagnosis != null && String.Compare(Text, SelectedDiagnosis.IcdCode,
                    false, CultureInfo.InvariantCulture) == 0))
                {
                    base.OnKeyDown(e);
                    return;
                }

                // After the manager handles the manual entry the key still reaches the base
                // handler below; in design mode the whole check is skipped and only the base
                // handler runs.
                _Manager.OnDiagnosisEnteredManually(this, e);
            }

            base.OnKeyDown(e);
        }

        /// <summary>
        /// Triggered when the current row in the dataarea (the selected item) has changed.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The arguments.</param>
        protected virtual void OnRowSelected(object sender, RowSelectedEventArgs e)
        {
            // Assigning the getter's value back through the setter runs all its checks for the
            // clicked row: AU restrictions, conflicts with the global selection, row resync and
            // the change event. The getter yields null for the placeholder row, so picking it
            // clears the selection.
            SelectedDiagnosis = SelectedDiagnosis;

            // When the setter refused the row or nothing real was picked, the grid selection is
            // dropped so the control does not show a row that is not the selected diagnosis.
            if (SelectedDiagnosis == null)
                SelectedRow = null;
        }

        /// <summary>
        /// Triggered when the dropdown is about to be shown, this event will
        /// hide the rows corresponding to the global selections.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The arguments accompaning this event.</param>
        protected virtual void OnBeforeDropDown(object sender, CancelEventArgs e)
        {
            // Visibility is recomputed on every drop-down, so a row hidden earlier becomes visible
            // again once its code leaves the global selection.
            ICollection<FormDiagnosis> diags = _Manager.GetGlobalSelection(this);
            foreach (UltraGridRow row in Rows)
            {
                FormDiagnosis diag = row.ListObject as FormDiagnosis;

                // The placeholder row and any row without a code are skipped and keep whatever
                // Hidden state they already had.
                if (diag == null || string.IsNullOrEmpty(diag.IcdCode))
                    continue;

                bool shouldHide = false;
                // Codes are matched case-sensitively here, unlike the case-insensitive match in
                // the SelectedDiagnosis setter.
                foreach (FormDiagnosis d in diags)
                {
                    if (String.Compare(d.IcdCode, diag.IcdCode, false, CultureInfo.InvariantCulture) == 0)
                        shouldHide = true;
                }

                // If the form being edited is an A_U diag form, shows only these diagnoses
                if (_SelectorMode == SelectorMode.AU)
                {
                    // AU mode also hides the UUU code and any diagnosis that is primary but not
                    // accountable, the same pair of rules the setter and OnDiagnosisAssigned
                    // apply.
                    if (string.Compare(diag.IcdCode, SelectorConstants.UUU, StringComparison.InvariantCultureIgnoreCase) == 0)
                        shouldHide = true;
                    else if (!diag.IsAccountable && diag.IsPrimary)
                        shouldHide = true;
                }

                row.Hidden = shouldHide;
            }
        }

        /// <summary>
        /// Triggered when the user selects a diagnosis from the designated diagnosis
        /// manager window.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The arguments accompanying this event.</param>
        internal void OnDiagnosisAssigned(object sender, DiagnosisAssignedEventArgs e)
        {
            if (e.AssignedDiagnosis == null)
                return;

            // The bound source is a List only when ApplyEmptyDiagnosis built a new one or the
            // caller passed a List; any other collection turns the assignment into a no-op.
            List<FormDiagnosis> diags = DataSource as List<FormDiagnosis>;
            if (diags == null)
                return;

            // The AU rule is checked only when the assignment came from this selector; when sender
            // is another object the diagnosis is appended without this check.
            if (_SelectorMode == SelectorMode.AU && object.ReferenceEquals(this, sender))
            {
                bool shouldQuit = false;
                if (string.Compare(e.AssignedDiagnosis.IcdCode, SelectorConstants.UUU, StringComparison.InvariantCultureIgnoreCase) == 0)
                    shouldQuit = true;
                else if (!e.AssignedDiagnosis.IsAccountable && e.AssignedDiagnosis.IsPrimary)
                    shouldQuit = true;

                if (shouldQuit)
                {
                    MessageDialog.ShowError(this, string.Format(SR.IDiagnosesSelector_DiagnosisPermitted, e.AssignedDiagnosis.IcdCode));
                    return;
                }
            }

            // The list is changed in place and then rebound, which clears old bindings, restyles
            // every row and refits the columns so the new entry gets tooltips and a width like the
            // others.
            diags.Add(e.AssignedDiagnosis);
            DataBindings.Clear();
            SetDataBinding(diags, null);
            UpdateRowStyle();
            ResizeHeaders(SelectorConstants.DiagnosisText);

            // The new diagnosis is selected on the sending selector. The suppression flag belongs
            // to this instance, so SelectedDiagnosisChanged is muted only when sender is this same
            // control.
            DiagnosesSelector selector = sender as DiagnosesSelector;
            if (selector != null)
            {
                _SuppressSelectedDiagnosisChanged = true;
                selector.SelectedDiagnosis = e.AssignedDiagnosis;

                _SuppressSelectedDiagnosisChanged = false;
            }
        }

        /// <summary>
        /// Clean up all dynamic resources acquired by this instance.
        /// </summary>
        /// <param name="disposing">True if dynamic resources should be cleaned up.</param>
        protected override void Dispose(bool disposing)
        {
            // Handlers are detached and the shared manager is asked to drop this instance before
            // base disposal, whatever the value of disposing.
            RowSelected -= OnRowSelected;
            this.BeforeDropDown -= this.OnBeforeDropDown;
            _Manager.Unregister(this);

            base.Dispose(disposing);
        }

        /// <summary>
        /// Raises the SelectedDiagnosisChanged event.
        /// Subclasses override this method to hook their own
        /// logic into this event.
        /// </summary>
        /// <param name="e">The event args, containing ID of the currently selected diagnosis</param>
        protected virtual void OnSelectedDiagnosisChanged(SelectedDiagnosisChangedEventArgs e)
        {
            if (e == null)
                throw new ArgumentNullException("e");

            // Nothing is raised while the suppression flag is set, even when handlers are
            // attached.
            if (SelectedDiagnosisChanged != null && !_SuppressSelectedDiagnosisChanged)
                SelectedDiagnosisChanged(this, e);
        }

        #region Formatting methods

        /// <summary>
        /// Applies UI changes pre-databinding.
        /// </summary>
        void PreProcessUi()
        {
            // Ugly grid workaround to make it look like a combobox :-(
            // Set style to combobox so the scrollbar turns up on 
            // the component (underneath the dropdown button) and
            // wraps the dropdown box in a combobox styled border.
            DropDownStyle = UltraComboStyle.DropDown;

            // Needed to make the tooltip work in a sensible way
            // and make use of the UltraGridRow ToolTipText properties.
            DisplayLayout.Override.TipStyleCell = TipStyle.Show;

            // Make sure this column gets cut off on the right side (because it varies).
            DisplayLayout.Override.CellAppearance.TextTrimming = TextTrimming.EllipsisWord;
            AutoEdit = false;

            DisplayLayout.Override.HotTrackRowAppearance.BackColor = Color.FromArgb(255, 232, 246, 251);

            // We don't need to scroll, everything is fit to the headers.
            DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            DisplayLayout.ScrollStyle = ScrollStyle.Immediate;

            // Columns can be added only once a first band exists; without one the column setup is
            // skipped.
            UltraGridBand band = DisplayLayout.Bands[0];
            if (band == null)
                return;

            // Each dictionary column not yet in the band is added with the short text as header
            // caption and the long text as header tooltip; existing columns are left alone, so
            // repeated binding adds nothing twice.
            foreach (string key in _LocalizedColumnDictionary.Keys)
            {
                if (band.Columns.Exists(key))
                    continue;

                KeyValuePair<string, string> dictValue = _LocalizedColumnDictionary[key];
                UltraGridColumn col = band.Columns.Add(key, dictValue.Key);
                col.Header.ToolTipText = dictValue.Value;
            }
        }

        /// <summary>
        /// Applies UI changes post-databinding.
        /// </summary>
        void PostProcessUi()
        {
            // Row 0 is normally the placeholder from ApplyEmptyDiagnosis, whose prompt is shown
            // grey and italic; this needs at least one row, which the inserted placeholder
            // provides.
            Rows[0].Cells[SelectorConstants.DiagnosisText].Appearance.ForeColor = Color.DarkGray;
            Rows[0].Cells[SelectorConstants.DiagnosisText].Appearance.FontData.Italic = DefaultableBoolean.True;

            // These bound members drive selection and the AU rules but are not shown; they exist
            // only after DataSource is set, which is why this runs after binding.
            this.DisplayLayout.Bands[0].Columns[SelectorConstants.ScheinDiagnosisId].Hidden = true;
            this.DisplayLayout.Bands[0].Columns[SelectorConstants.IsPrimary].Hidden = true;
            this.DisplayLayout.Bands[0].Columns[SelectorConstants.IsAccountable].Hidden = true;

            UpdateRowStyle();
            ResizeHeaders(SelectorConstants.DiagnosisText);
        }

        /// <summary>
        /// Iterates through the rows, updates the colors according to diagnosissureness and sidelocalization.
        /// </summary>
        void UpdateRowStyle()
        {
            // Row styling fun
            foreach (UltraGridRow row in Rows)
            {
                // Sureness codes are upper-cased before matching, so "a" and "A" get the same
                // tooltip; any other value leaves the tooltip unset.
                UltraGridCell cell = row.Cells[SelectorConstants.DiagnosisSureness];
                if (cell.Value != null)
                {
                    switch (cell.Value.ToString().ToUpper())
                    {
                        case "A":
                            cell.ToolTipText = SR.DiagnosisSureness_A;
                            break;
                        case "Z":
                            cell.ToolTipText = SR.DiagnosisSureness_Z;
                            break;
                        case "V":
                            cell.ToolTipText = SR.DiagnosisSureness_V;
                            break;
                        case "G":
                            cell.ToolTipText = SR.DiagnosisSureness_G;
                            break;
                    }
                }

                cell = row.Cells[SelectorConstants.SideLocalization];
                // A null, empty or "K" (any case) side value is rewritten to an empty string, so
                // it shows blank and receives the none tooltip below; this also keeps the
                // following ToString call off a null value.
                if (cell.Value == null || string.IsNullOrEmpty(cell.Value.ToString()) ||
                    string.Compare(cell.Value.ToString(), "K", true, CultureInfo.InvariantCulture) == 0)
                {
                    cell.Value = string.Empty;
                }

                switch (cell.Value.ToString().ToUpper())
                {
                    case "":
                        cell.ToolTipText = SR.SideLocalization_None;
                        break;
                    case "L":
                        cell.ToolTipText = SR.SideLocalization_L;
                        break;
                    case "R":
                        cell.ToolTipText = SR.SideLocalization_R;
                        break;
                    case "B":
                        cell.ToolTipText = SR.SideLocalization_B;
                        break;
                }

                // Only cells actually holding a DateTime get the date editor style; null dates
                // keep the default.
                cell = row.Cells[SelectorConstants.Date];
                if (cell != null && cell.Value != null && cell.Value is DateTime)
                    cell.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateWithSpin;
            }
        }

        /// <summary>
        /// This method tries to resize the columns of the dropdown box to make
        /// the component fit within the selected area showed in the currently
        /// active main application window.
        /// </summary>
        /// <param name="variableColumnName">The name of the column that
        /// should take up the remaining space.</param>
        void ResizeHeaders(string variableColumnName)
        {
            UltraGridBand band = DisplayLayout.Bands[0];
            if (band == null)
                return;

            // Every column is first fitted to its visible rows; the rest only widens or narrows
            // one column, and stops early if no layout manager, main window, active child window
            // or subview is available.
            foreach (UltraGridColumn col in band.Columns)
                col.PerformAutoResize(PerformAutoSizeType.VisibleRows, true);

            LayoutManagerBase lm = AppRuntime.LayoutManager;
            if (lm == null || (lm != null && lm.MainWindow == null))
                return;

            IChildWindow mainWindow = AppRuntime.LayoutManager.ActiveChildWindow;
            if (mainWindow == null)
                return;

            SubView workingSpace = mainWindow.ActiveSubView;
            if (workingSpace != null)
            {
                // Remaining space is the active subview width minus this control's X position
                // minus all column widths. Example: width 800, X 100 and columns totalling 900
                // give -200; a variable column of 250 then shrinks to 50, while one of 150 would
                // reach -50 and is clamped to 30.
                int remainingSpace = workingSpace.Width;
                remainingSpace -= this.Location.X;

                foreach (UltraGridColumn col in band.Columns)
                    remainingSpace -= col.Width;

                if (remainingSpace < 0 || string.IsNullOrEmpty(variableColumnName))
                {
                    UltraGridColumn variableCol = band.Columns[variableColumnName];

                    if (variableCol.Width + remainingSpace < 30)
                        variableCol.Width = 30;
                    else
                        variableCol.Width += remainingSpace;

                    // Because the variable column may now cut its text off, each cell's tooltip
                    // carries the full value, or an empty string for null.
                    foreach (UltraGridRow row in Rows)
                        row.Cells[variableCol].ToolTipText = (row.Cells[variableCol].Value == null)
                            ? string.Empty : row.Cells[variableCol].Value.ToString();
                }
            }
        }

        #endregion

        /// <summary>
        /// Appends an "empty diagnosis" - a confirmation-of-no-diagnosis decoy diagnosis
        /// at the front of the list.
        /// </summary>
        /// <param name="diagnoses">The collection of diagnoses to insert the empty diagnosis into.</param>
        /// <returns>A copy of the diagnoses list, with an empty diagnosis inserted.</returns>
        static ICollection<FormDiagnosis> ApplyEmptyDiagnosis(ICollection<FormDiagnosis> diagnoses)
        {
            if (diagnoses == null)
                throw new ArgumentNullException("diagnoses");

            FormDiagnosis diag = new FormDiagnosis();
            // The prompt depends on the count: with diagnoses present it offers choosing none,
            // with an empty input it says nothing can be selected.
            diag.DiagnosisText = diagnoses.Count > 0 ? SR.DiagnosesSelector_SelectNoDiagnosis :
                SR.DiagnosesoSelector_NoDiagnosisSelectable;

            // Uses FormDiagnosis equality; when an equal item is already present the input itself
            // is returned without a new placeholder, so the result can be the caller's own
            // collection rather than a copy.
            if (diagnoses.Contains(diag))
                return diagnoses;

            // The new list holds the placeholder at index 0 followed by the input items in their
            // order, so three diagnoses give four items with the prompt first.
            List<FormDiagnosis> diagList = new List<FormDiagnosis>(diagnoses.Count + 1);
            diagList.Add(diag);
            diagList.AddRange(diagnoses);

            return diagList;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Used for notification purposes to identify this instance.
        /// </summary>
        internal string UniqueIdentifier
        {
            get
            {
                return _UniqueIdentifier;
            }
            set
            {
                _UniqueIdentifier = value;
            }
        }

        /// <summary>
        /// Gets or sets the supression flag for when the SelectedDiagnosis is
        /// switched internally.
        /// </summary>
        internal bool SuppressSelectedDiagnosisChanged
        {
            get
            {
                return _SuppressSelectedDiagnosisChanged;
            }
            set
            {
                _SuppressSelectedDiagnosisChanged = value;
            }
        }

        #endregion
        
        #region IDorrezoFormElement Members

        /// <summary>
        /// Gets or sets the family name for this instance.
        /// </summary>
        public string FamilyName
        {
            get
            {
                return _FamilyName;
            }
            set
            {
                _FamilyName = value;
            }
        }

        #endregion

        #region IDiagnosesSelector Members

        /// <summary>
        /// Gets the Saved diagnoses for a given patient.
        /// </summary>
        [BindingMember]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList Diagnoses
        {
            get
            {
                // Returns whatever DataSource is when it is an IList, which after the setter is
                // the list with the placeholder first, not necessarily the list passed in.
                return DataSource as IList;
            }
            set
            {
                // A null value is ignored and leaves the current list bound.
                if (value == null)
                    return;

                // Quick copy of data.
                if (DataSource != null)
                {
                    // Old data is unbound before the type check, so a value that is not an
                    // IList<FormDiagnosis> leaves the control empty.
                    DataBindings.Clear();
                    DataSource = null;
                }

                IList<FormDiagnosis> diags = value as IList<FormDiagnosis>;
                if (diags != null)
                {
                    // Order matters: columns are prepared before binding, and PostProcessUi needs
                    // the bound rows and columns. The display member is the code, which is also
                    // the text OnKeyDown compares.
                    PreProcessUi();

                    DisplayMember = SelectorConstants.IcdCode;
                    ValueMember = SelectorConstants.ScheinDiagnosisId;
                    DataSource = ApplyEmptyDiagnosis(diags);

                    PostProcessUi();
                }
            }
        }

        /// <summary>
        /// Gets or sets the current selected diagnoses of the given diagnoses element.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public FormDiagnosis SelectedDiagnosis
        {
            get
            {
                // Null when no row is selected or the row's item is not a FormDiagnosis.
                if (SelectedRow == null || SelectedRow.ListObject == null || !(SelectedRow.ListObject is FormDiagnosis))
                    return null;

                // The row's item is cached even when the getter then reports null; the setter
                // later compares this cache by reference against the global selection.
                _SelectedDiagnosis = (FormDiagnosis)SelectedRow.ListObject;

                // Returning an empty placeholder. This eliminates the need for special casing when outputting to report.
                if (!_SelectedDiagnosis.Date.HasValue && string.IsNullOrEmpty(_SelectedDiagnosis.IcdCode))
                    return null;

                return (FormDiagnosis)SelectedRow.ListObject;
            }
            set
            {
                // In AU mode the UUU code and primary-but-not-accountable diagnoses are refused by
                // clearing the selection; this path returns before the change event, so listeners
                // are not told.
                if (_SelectorMode == SelectorMode.AU && value != null)
                {
                    if (string.Compare(value.IcdCode, SelectorConstants.UUU, StringComparison.InvariantCultureIgnoreCase) == 0
                        || (!value.IsAccountable && value.IsPrimary))
                    {
                        _SelectedDiagnosis = null;
                        SelectedRow = null;
                        return;
                    }
                }

                try
                {
                    FormDiagnosis formDiag = null;

                    // A null value clears the row; the change event is still raised with null
                    // below.
                    if (value == null)
                    {
                        _SelectedDiagnosis = value;
                        SelectedRow = null;
                    }
                    else
                    {
                        ICollection<FormDiagnosis> global = _Manager.GetGlobalSelection(this);

                        // Updating to a diagnosis that is selected in another selector is not allowed.
                        if (global != null)
                        {
                            foreach (FormDiagnosis diag in global)
                            {
                                if (String.Compare(diag.IcdCode, value.IcdCode,
                                    StringComparison.InvariantCultureIgnoreCase) == 0)
                                {
                                    // A global entry with the same code, ignoring case, blocks the
                                    // change unless it is the very object this selector last
                                    // cached. Example: if another selector holds code X1 and this
                                    // one is set to X1, the selection is cleared and no event is
                                    // raised.
                                    if (!object.ReferenceEquals(_SelectedDiagnosis, diag))
                                    {
                                        _SelectedDiagnosis = null;
                                        SelectedRow = null;
                                        return;
                                    }
                                }
                            }
                        }

                        // From here the value is kept even if no row matches it, in which case
                        // SelectedRow stays as it was.
                        _SelectedDiagnosis = value;

                        foreach (UltraGridRow row in Rows)
                        {
                            if (row.ListObject == null)
                                continue;

                            formDiag = row.ListObject as FormDiagnosis;
                            if (formDiag == null)
                                continue;

                            // The first row whose non-empty code matches ignoring case wins; rows
                            // without a code, such as the placeholder, can only match by Equals.
                            if (!string.IsNullOrEmpty(formDiag.IcdCode) &&
                                string.Compare(formDiag.IcdCode, value.IcdCode, true) == 0)
                            {
                                SelectedRow = row;
                                break;
                            }
                            else if (formDiag.Equals(value))
                            {
                                SelectedRow = row;
                                break;
                            }
                        }
                    }

                    // The event argument is the diagnosis that was passed in, or null when
                    // the selection was cleared.
                    OnSelectedDiagnosisChanged(
                        new SelectedDiagnosisChangedEventArgs(
                            value));
                }
                catch (Exception ex)
                {
                    // Any exception from the grid or manager is logged as a trace warning and
                    // swallowed, so the setter never throws and can leave the selection partly
                    // updated.
                    Trace.TraceWarning(ex.Message);
                }
            }
        }

        /// <summary>
        /// Gets the currently used manager for this document.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DiagnosesManager Manager
        {
            get
            {
                return _Manager;
            }
        }

        /// <summary>
        /// Gets or sets the selector mode used for this instance of the form element.
        /// </summary>
        [SRCategory(nameof(SR.Category_Behavior))]
        [SRDisplayName(nameof(SR.IDiagnosesSelector_SelectorMode))]
        [TypeConverter(typeof(SREnumConverter))]
        [SRDescription(nameof(SR.IDiagnosesSelector_SelectorMode_Description))]
        public SelectorMode SelectorType
        {
            get
            {
                return _SelectorMode;
            }
            set
            {
                // Undefined values, such as an integer cast to SelectorMode, are rejected with
                // ArgumentException before the mode changes.
                if (!Enum.IsDefined(typeof(SelectorMode), value))
                    throw new ArgumentException(SR.Enum_InvalidEnumValue);

                _SelectorMode = value;
            }
        }

        #endregion

        #region IFormElement Members

        [Browsable(false)]
        public bool HasChildren
        {
            get
            {
                return _SharedProps.HasChildren;
            }
        }

        [Browsable(true)]
        [SRCategory(nameof(SR.Category_Misc))]
        [SRDisplayName(nameof(SR.IFormElement_Name))]
        [SRDescription(nameof(SR.IFormElement_Name_Description))]
        public string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                // Shared validation runs on every assignment, but the base control name changes
                // only outside design mode.
                _SharedProps.ValidateName(value);

                if (!DesignMode)
                    base.Name = value;
            }
        }

        [DefaultValue(typeof(System.Drawing.Size), "0,0")]
        [SRDisplayName(nameof(SR.IFormElement_Size))]
        [TypeConverter(typeof(SRSizeConverter))]
        [SRCategory(nameof(SR.Category_Layout))]
        public System.Drawing.Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                // Size here, and likewise location, back color and tab index below, is applied
                // only when the shared validator returns true; otherwise the assignment is
                // silently dropped.
                if (_SharedProps.ValidateSize(value))
                    base.Size = value;
            }
        }

        [SRDisplayName(nameof(SR.IFormElement_Location))]
        [SRCategory(nameof(SR.Category_Layout))]
        public System.Drawing.Point Location
        {
            get
            {
                return base.Location;
            }
            set
            {
                if (_SharedProps.ValidateLocation(value))
                    base.Location = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public sealed override System.Drawing.Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                if (_SharedProps.ValidateColor(value))
                    base.BackColor = value;
            }
        }

        [SRDescription(nameof(SR.IFormElement_TabIndex_Description))]
        [SRDisplayName(nameof(SR.IFormElement_TabIndex))]
        [SRCategory(nameof(SR.Category_Behavior))]
        public int? TabIndex
        {
            get
            {
                return base.TabIndex;
            }
            set
            {
                if (_SharedProps.ValidateTabIndex(value))
                    base.TabIndex = value.Value;
            }
        }

        /// <summary>
        /// The interface version writes the tab index directly, without ValidateTabIndex.
        /// </summary>
        int IFormElement.TabIndex
        {
            get
            {
                return base.TabIndex;
            }
            set
            {
                base.TabIndex = value;
            }
        }

        /// <summary>
        /// Hides the base Text from the property grid and designer serialization; reads and writes
        /// pass straight to the combo text.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        [Browsable(false)]
        public FormElementCollection Children
        {
            get
            {
                return _SharedProps.Children;
            }
        }

        [Browsable(false)]
        public IFormElement Parent
        {
            get
            {
                return _SharedProps.Parent;
            }
            set
            {
                _SharedProps.Parent = value;
            }
        }

        [SRDescription(nameof(SR.IFormElement_CustomizedPrinting_Description))]
        [SRCategory(nameof(SR.Category_Print))]
        [SRDisplayName(nameof(SR.IFormElement_CustomizedPrinting))]
        [TypeConverter(typeof(SRBooleanConverter))]
        public bool CustomizedPrinting
        {
            get
            {
                return _SharedProps.CustomizedPrinting;
            }
            set
            {
                _SharedProps.CustomizedPrinting = value;
            }
        }

        [TypeConverter(typeof(SRSizeConverter))]
        [SRCategory(nameof(SR.Category_Print))]
        [SRDisplayName(nameof(SR.IFormElement_PrintSize))]
        [SRDescription(nameof(SR.IFormElement_PrintSize_Description))]
        public System.Drawing.Size PrintSize
        {
            get
            {
                return _SharedProps.PrintSize;
            }
            set
            {
                _SharedProps.PrintSize = value;
            }
        }

        [SRCategory(nameof(SR.Category_Print))]
        [SRDisplayName(nameof(SR.IFormElement_PrintLocation))]
        [SRDescription(nameof(SR.IFormElement_PrintLocation_Description))]
        public System.Drawing.Point PrintLocation
        {
            get
            {
                return _SharedProps.PrintLocation;
            }
            set
            {
                _SharedProps.PrintLocation = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AbstractPrintElement PrintElement
        {
            get
            {
                // Nothing is printed without a real selection, which includes the case where the
                // placeholder row is chosen.
                if (SelectedDiagnosis != null)
                {
                    ICollection<FormDiagnosis> diags = Manager.GetGlobalSelection(this);

                    System.Drawing.RectangleF space = _SharedProps.TranslateToDisplay();

                    // Optional text printing
                    StringBuilder sb = new StringBuilder();
                    // The text is the code followed by sureness and side, each preceded by a space
                    // and skipped when empty; code X1, sureness G and side L print as "X1 G L".
                    sb.Append(SelectedDiagnosis.IcdCode);

                    if (!string.IsNullOrEmpty(SelectedDiagnosis.DiagnosisSureness))
                    {
                        sb.Append(" ");
                        sb.Append(SelectedDiagnosis.DiagnosisSureness);
                    }

                    if (!string.IsNullOrEmpty(SelectedDiagnosis.SideLocalization))
                    {
                        sb.Append(" ");
                        sb.Append(SelectedDiagnosis.SideLocalization);
                    }

                    int count = 0;
                    // With more than one entry in the global selection, a comma is appended for
                    // each entry equal to the selection that is not the last item; a selection
                    // equal to the first of two entries prints as "X1,".
                    if (diags.Count > 1)                    
                        foreach (FormDiagnosis diag in diags)
                        {
                            if (diag.Equals(SelectedDiagnosis) && count != diags.Count - 1)
                                sb.Append(',');

                            count++;
                        }


                    // Drawn in this control's font and the shared print color inside the rectangle
                    // from TranslateToDisplay.
                    return new TextPrintElement(sb.ToString(), Font, FormElementShared.Color, space);
                }
                else return null;
            }
        }

        [Browsable(false)]
        public FormSet Data
        {
            get 
            {
                return _Data;
            }
            set 
            {
                // The form set is stored even when null; a null value only skips the lookup.
                _Data = value;

                if (_Data == null)
                    return;

                // FindString returns the stored code for this element's Name and hands back the
                // matching row through the out parameter, which ApplyDataChanges later writes to.
                string icdCode = FormElementShared.FindString(_Data.FormData, Name, out _RelatedRow);
                if (!string.IsNullOrEmpty(icdCode))
                {
                    // Diagnoses must already be bound as a List, otherwise nothing is restored.
                    // The first diagnosis whose code equals the stored one, case-sensitively, is
                    // selected through the setter with all its checks.
                    List<FormDiagnosis> diags = Diagnoses as List<FormDiagnosis>;
                    if (diags == null)
                        return;

                    foreach (FormDiagnosis diag in diags)
                    {
                        if (String.Compare(icdCode, diag.IcdCode, StringComparison.InvariantCulture) == 0)
                        {
                            SelectedDiagnosis = diag;
                            break;
                        }
                    }
                }
            }
        }

        public void ApplyDataChanges()
        {
            // Without a row found by the Data setter nothing is written; otherwise the selected
            // code is stored, or an empty string when nothing real is selected.
            if (_RelatedRow != null)
            {
                FormElementShared.UpdateRow(_RelatedRow, SelectedDiagnosis != null ? SelectedDiagnosis.IcdCode : string.Empty);
            }
        }

        [SRDescription(nameof(SR.IFormElement_Font_Description))]
        [SRDisplayName(nameof(SR.IFormElement_Font))]
        [XmlPropertyConverter(typeof(XmlFontPropertyConverter))]
        [TypeConverter(typeof(System.Drawing.FontConverter))]
        [SRCategory(nameof(SR.Category_Appearance))]
        public new Font Font 
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string BindingKey
        {
            get
            {
                // The key is fixed by the constructor; the setter below discards every value.
                return _SharedProps.BindingKey;
            }
            set
            {
            }
        }

        /// <summary>
        /// Noop flush.
        /// </summary>
        public void Flush()
        {
        }

        #endregion

        #region ICollectionBasedElement Members

        /// <summary>
        /// Gets or sets the text that is shown for each item
        /// in the combobox.
        /// </summary>
        string ICollectionBasedElement.DisplayMember
        {
            get
            {
                // Both explicit members forward to the grid's own DisplayMember and ValueMember,
                // which the Diagnoses setter sets to the code and ScheinDiagnosisId.
                return this.DisplayMember;
            }
            set
            {
                this.DisplayMember = value;
            }
        }

        /// <summary>
        /// Gets or sets the text that is shown for each value in the
        /// combobox.
        /// </summary>
        string ICollectionBasedElement.ValueMember
        {
            get
            {
                return this.ValueMember;
            }
            set
            {
                this.ValueMember = value;
            }
        }

        /// <summary>
        /// Gets or sets binding information
        /// </summary>
        public CollectionBindingInfo BindingInfo
        {
            get
            {
                // The collection-binding members are inert here: no binding info or items are
                // exposed and selection calls do nothing, as the list arrives through the
                // Diagnoses property.
                return null;
            }
            set
            {
                // NOOP
            }
        }

        public IList ItemsCore
        {
            get
            {
                return null;
            }
        }

        public void ApplySelection(CollectionBindingInfo info)
        {
            // NOOP
        }

        public void ApplySelection(IList<int> selectedIndices)
        {
            //NOOP
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int PreSelectedIndex
        {
            get
            {
                // Always reports 0 and ignores assignments.
                return 0;
            }
            set
            {
                // NOOP
            }
        }
        #endregion

        #region should serialize

        // When the framework incurs the deserialization,
        // it reads data using reflection on the properties
        // that CAN be deserialized (as per the above). When
        // this method is defined, the framework will leave
        // these properties alone and assume that the assigned
        // values rests as the framework default.

        bool ShouldSerializePrintSize()
        {
            // Print size and location are written only when the shared helper would write
            // customized printing.
            return _SharedProps.ShouldSerializeCustomizedPrinting();
        }

        bool ShouldSerializePrintLocation()
        {
            return _SharedProps.ShouldSerializeCustomizedPrinting();
        }

        bool ShouldSerializeCustomizedPrinting()
        {
            return _SharedProps.ShouldSerializeCustomizedPrinting();
        }

        bool ShouldSerializeSelectorMode()
        {
            // SelectorType is serialized only when it differs from Standard, the default set on
            // the field.
            return _SelectorMode != SelectorMode.Standard;
        }

        bool ShouldSerializeSelectorType()
        {
            return ShouldSerializeSelectorMode();
        }

        bool ShouldSerializeFont()
        {
            return _SharedProps.ShouldSerializeFont();
        }

        #endregion

        #region IValidatable Members

        /// <summary>
        /// Validates the state of the form element and adds
        /// messages to the result container.
        /// </summary>
        /// <param name="resultContainer">The container for validation results</param>
        /// <exception cref="ArgumentNullException"><c>resultContainer</c> is null.</exception>
        public void Validate(ValidationResult resultContainer)
        {
            Guard.ArgumentNotNull(resultContainer, "resultContainer");

            if (!DesignMode)
            {
                // The primary-diagnosis rule applies only outside the designer and only to AU
                // selectors.
                if (this.SelectorType == SelectorMode.AU)
                {
                    ICollection<FormDiagnosis> diags = Manager.GetGlobalSelection(this);
                    bool hasPrimary = false;
                    bool hasNonPrimary = false;

                    // Scans the whole global selection; an empty selection sets neither flag and
                    // passes.
                    foreach (FormDiagnosis diag in diags)
                    {
                        if (diag.IsPrimary && !hasPrimary) hasPrimary = true;
                        if (!diag.IsPrimary && !hasNonPrimary) hasNonPrimary = true;
                    }

                    // Fails when there are non-primary diagnoses but no primary one, for example
                    // two secondary codes and no primary.
                    if (hasNonPrimary && !hasPrimary)
                    {
                        bool duplicate = false;
                        // Any entry already in the container from a selector with the same
                        // FamilyName, compared case-sensitively, suppresses this failure, so
                        // selectors of one family that see the same global selection add the
                        // message only once.
                        resultContainer.ForEach(delegate(KeyValuePair<IFormElement, string> validationInfo)
                        {
                            DiagnosesSelector selector = validationInfo.Key as DiagnosesSelector;

                            if (selector != null &&
                                string.Compare(this.FamilyName, selector.FamilyName, StringComparison.InvariantCulture) == 0)
                                duplicate = true;
                        });

                        if (!duplicate)
                            resultContainer.Add(ValidationIndicator.Fail,
                                this, SR.DiagnosisSelector_PrimaryDiagnosisNeeded);
                    }
                }
            }
        }

        #endregion
    }
}

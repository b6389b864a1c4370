/*
 * Wraps an Infragistics combo as a widget for picking one Diagnosis from a model element's item
 * list, and keeps the grid selection in step with the model's SelectedDiagnosis. Initialize must
 * run first: it casts the model element, subscribes to its PropertyChanged, binds HasNotifications
 * and sets the data source. ReleaseResources removes the subscription and drops the references.
 * User choices reach the model through OnValueChanged and OnKeyDown, while model changes to State,
 * Items, Tooltip, Visible and Enabled come back through OnModelPropertyChanged. Before each
 * drop-down, rows are hidden by their deleted flag, by the model's global selection and, for "AU"
 * selector types, by whether a primary diagnosis is selected.
 */
namespace Dorrezo.Fxr.WinForms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Elements;
    using Dorrezo.Fxr.Common.Extensions;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolTip;
    using System.Globalization;
    using System.Collections.Generic;

    [ToolboxItem(false)]
    public class DiagnosesSelector : UltraCombo, IWidget
    {
        /// <summary>
        /// Column keys looked up by name in the first band in OnInitializeLayout to set captions,
        /// widths and visibility.
        /// </summary>
        private const string _IcdCodeIdentifier = "IcdCode";
        private const string _DisplayIdentifier = "Display";
        private const string _DateIdentifier = "Date";
        private const string _DiagnosisTextIdentifier = "DiagnosisText";
        private const string _DiagnosisSurenessIdentifier = "DiagnosisSureness";
        private const string _SideLocalizationIdentifier = "SideLocalization";
        private const string _IsAccountableIdentifier = "IsAccountable";
        private const string _IsPrimaryIdentifier = "IsPrimary";
        private const string _IsContinuousToStringIdentifier = "IsContinuousToString";
        private const string _IsContinuousIdentifier = "IsContinuous";
        private const string _DeletedIdentifier = "Deleted";
        private const string _ScheinDiagnosisIdIdentifier = "ScheinDiagnosisId";
        private const string _ShowDiagnosisTextIdentifier = "ShowDiagnosisText";

        /// <summary>
        /// Set by Initialize and cleared by ReleaseResources; many members dereference it without a
        /// null check, so they are only usable between those two calls.
        /// </summary>
        private Elements.DiagnosesSelector _Model;
        private INotificationProvider _NotificationProvider;
        private bool _HasNotifications;
        /// <summary>
        /// Last row chosen: captured in Initialize and updated in OnValueChanged whenever the grid
        /// has a selected row. OnMouseWheel restores the combo to it, so scrolling the wheel over
        /// the closed combo cannot move the selection.
        /// </summary>
        private UltraGridRow _SelectedRow;

        /// <summary>
        /// Created with the control and disposed in Dispose; the Tooltip property reads and writes
        /// text on the UltraToolTip this manager keeps for the control.
        /// </summary>
        private UltraToolTipManager _ToolTipManager = new UltraToolTipManager
        {
            AutoPopDelay = Shared.TooltipAutoPopDelay,
            DisplayStyle = ToolTipDisplayStyle.Default,
        };

        #region IWidget implementation

        public Control WidgetInstance
        {
            get { return this; }
        }

        public void Initialize(INotificationProvider notificationProvider, Dorrezo.Fxr.Foundation.Component modelElement)
        {
            _Model = Shared.TryDownCast<Elements.DiagnosesSelector>(modelElement);
            _NotificationProvider = notificationProvider;
            _Model.PropertyChanged += OnModelPropertyChanged;

            // Captures whatever the base combo has selected before the data source is set; this is
            // the starting point for OnMouseWheel until a value change replaces it.
            _SelectedRow = base.SelectedRow;

            Shared.Initialize(this, _Model);
            Shared.AddBinding(this, "HasNotifications", _Model, "HasNotifications");

            // Items is assigned here, and OnBeforeDropDown and the Items change handler assign it
            // again, so the grid follows later model lists.
            base.DataSource = _Model.Items;

            MouseWheel += OnMouseWheel;
            Tooltip = _Model.Tooltip;
            ForeColor = _Model.ForeColor;
            Appearance.ForeColor = ForeColor;

            // Runs last, after DataSource is set, because SelectRow searches the bound rows for
            // the model's diagnosis.
            SelectItemIfNeccessary();
        }

        public void ReleaseResources()
        {
            // Shared cleanup runs while the model reference is still set; the reference is dropped
            // only afterwards.
            Shared.ReleaseResouces(this);

            _Model.PropertyChanged -= OnModelPropertyChanged;
            _Model = null;
            _NotificationProvider = null;
        }

        public void ForceWriteOfPendingChanges()
        {
            // Replays the value-changed logic so the current grid row is pushed into the model's
            // SelectedDiagnosis, inside the model's ExecuteWithoutChangeNotifications.
            _Model.ExecuteWithoutChangeNotifications(c => OnValueChanged(EventArgs.Empty));
        }

        public bool ValidateOnLeave
        {
            // False before Initialize and after ReleaseResources, because the model reference is
            // null then.
            get { return _Model.IsNotNull() && _Model.ValidateOnLeave; }
        }

        public void Validate()
        {
            if (ValidateOnLeave)
            {
                // Only errors set the flag; the HasNotifications setter then asks Shared to
                // refresh the notification display.
                HasNotifications = _Model.Validate(new Dorrezo.Common.Validation.ValidationContext()).ContainsErrors;
            }
        }

        public void ForceShowTooltip(int Duration)
        {
            // Returns without showing anything when the manager has no tool tip for this control
            // or its text is empty; Duration is not used.
            var tooltip = _ToolTipManager.GetUltraToolTip(this);
            if (!tooltip.IsNotNull())
                return;
            if (!string.IsNullOrEmpty(tooltip.ToolTipText))
            {
                _ToolTipManager.ShowToolTip(this);
            }
        }

        public bool Visible
        {
            get { return base.Visible; }
            set
            {
                base.Visible = value;
                if (value)
                {
                    // Bringing the control to the front when it is shown keeps it above
                    // overlapping sibling controls.
                    this.BringToFront();
                }
            }
        }
        #endregion

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);

            // Validation runs after the base leave handling, and Validate itself acts only when
            // the model asks for validation on leave.
            Validate();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (_ToolTipManager != null)
                _ToolTipManager.Dispose();
            _ToolTipManager = null; // to prevent double dispose
        }

        public string Tooltip
        {
            // Text lives on the UltraToolTip the manager keeps for this control; it is set from
            // the model in Initialize and whenever the model reports a Tooltip change.
            get { return _ToolTipManager.GetUltraToolTip(this).ToolTipText; }
            set
            {
                _ToolTipManager.GetUltraToolTip(this).ToolTipText = value;
            }
        }

        /// <summary>
        ///  If drop down is not visible and mouse wheel is moving set active.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseWheel(object sender, MouseEventArgs e)
        {
            // Only acts while the list is closed: the text and SelectedRow are put back to the
            // cached row. With no cached row, the text is cleared and the selection is set to
            // null.
            if (!IsDroppedDown)
            {
                if (_SelectedRow != null)
                {
                    var diagnosis = _SelectedRow.ListObject as Diagnosis;
                    // A row bound to something other than a Diagnosis leaves the text unchanged,
                    // but the row is still restored.
                    if (diagnosis != null)
                        Text = diagnosis.IcdCode;
                    base.SelectedRow = _SelectedRow;
                }
                else
                {
                    // hide text because correct diagnosis should not be shown
                    Text = string.Empty;
                    base.SelectedRow = _SelectedRow;
                }
            }
        }

        private void SelectItemIfNeccessary()
        {
            // With no diagnosis in the model nothing is selected, and the combo stays as bound.
            if (_Model.SelectedDiagnosis.IsNotNull())
            {
                SelectRow(_Model.SelectedDiagnosis);
                ChangeAppearance(_Model.SelectedDiagnosis);
            }
        }

        public bool HasNotifications
        {
            get { return _HasNotifications; }
            set
            {
                _HasNotifications = value;
                // This setter is the target of the HasNotifications binding and also runs after
                // Validate, refreshing the provider's display from the model each time.
                Shared.UpdateNotifications(_NotificationProvider, this, _Model);
            }
        }

        #region Delete/Request Entry

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Delete, Backspace and Down arrow reset the model to Diagnosis.Empty and blank the
            // text; the key press is suppressed so no KeyPress follows for that key.
            if (ShouldDeleteEntry(e.KeyCode))
            {
                e.SuppressKeyPress = true;
                _Model.SelectedDiagnosis = Diagnosis.Empty;
                Text = string.Empty;
            }
            else if (ShouldRequestDiagnosis(e.KeyCode))
            {
                e.SuppressKeyPress = false; // Whe suppress key press the drop down not full displayed
                // Enter hands the typed text to the model to resolve; if the model ends up with no
                // diagnosis, the unresolved text is cleared.
                _Model.RequestDiagnosisAssignment(Text);

                if (_Model.SelectedDiagnosis == null)
                    Text = string.Empty;
            }
            // The base handler runs for every key, after any model update above.
            base.OnKeyDown(e);
        }

        private static bool ShouldDeleteEntry(Keys c)
        {
            switch (c)
            {
                case Keys.Delete:
                case Keys.Back:
                case Keys.Down: return true;
            }

            return false;
        }

        private static bool ShouldRequestDiagnosis(Keys c)
        {
            return c == Keys.Return;
        }
        #endregion

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            // Only a real grid row updates the cache and the model; a null selection leaves both
            // untouched.
            if (base.SelectedRow != null)
            {
                _SelectedRow = base.SelectedRow;
                var diagnosis = base.SelectedRow.ListObject as Diagnosis;

                // The model is written only when the row differs from it. A real diagnosis is
                // always written. The empty diagnosis is written only when the model holds a
                // non-null one, so choosing the empty row while the model is already null raises
                // no change.
                if (!diagnosis.Equals(_Model.SelectedDiagnosis))
                {
                    // Only Set Model if it is not the empty diagnosis 
                    if (!Diagnosis.IsEmptyDiagnosis(diagnosis))
                    {
                        _Model.SelectedDiagnosis = diagnosis;
                    }
                    // Changed to null for empty Diagnosis
                    else
                    {
                        if (_Model.SelectedDiagnosis.IsNotNull())
                        {
                            _Model.SelectedDiagnosis = diagnosis;
                        }
                    }
                }
                // Appearance is refreshed on every value change that has a selected row, even when
                // the model was not written.
                ChangeAppearance(diagnosis);
            }
        }

        /// <summary>
        /// Deleted diagnoses get a light blue background and others white; both paths take the
        /// model's fore colour and switch the font to italic if it is not already. A null diagnosis
        /// is ignored, and a NullReferenceException raised while styling is swallowed.
        /// </summary>
        private void ChangeAppearance(Diagnosis diagnosis)
        {
            if (diagnosis.IsNotNull())
            {
                try
                {
                    if (diagnosis.Deleted)
                    {
                        if (Font != null && Appearance != null)
                        {
                            ForeColor = _Model.ForeColor;
                            if (!Font.Italic)
                                Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Italic);
                            Appearance.BackColor = System.Drawing.Color.LightBlue;
                        }
                    }
                    else
                    {
                        if (Font != null && Appearance != null)
                        {
                            if (!Font.Italic)
                                Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Italic);
                            Appearance.BackColor = System.Drawing.Color.White;
                            ForeColor = _Model.ForeColor;
                        }
                    }
                }
                catch (NullReferenceException)
                {
                    // Ignore Exception in correct conditions
                }
            }
        }

        protected override void OnBeforeDropDown(CancelEventArgs e)
        {
            // The data source is reset to the model's current items before each opening, so the
            // hiding below is worked out on the current list.
            DataSource = _Model.Items;
            foreach (UltraGridRow row in Rows)
            {
                var diagnosis = row.ListObject as Diagnosis;
                // Rows without a Diagnosis or with an empty ICD code are skipped and never hidden
                // here.
                if (diagnosis != null && ! string.IsNullOrEmpty(diagnosis.IcdCode))
                {
                    // Order matters. The deleted check assigns Hidden outright, which also shows
                    // non-deleted rows again, and the two checks after it act only on rows still
                    // visible. So a deleted row stays hidden, and a row hidden by one check is not
                    // shown again by the next.
                    HideRowWhileDeleted(row, diagnosis);
                    HideRowWhileSelected(row, diagnosis);
                    HideRowWhileSecundaryAndNoPrimarySelected(row, diagnosis);
                }
            }
            base.OnBeforeDropDown(e);
        }

        private static void HideRowWhileDeleted(UltraGridRow row, Diagnosis diagnosis)
        {
            row.Hidden = diagnosis.Deleted;
        }

        /// <summary>
        /// Hides a row whose ICD code equals, case-sensitively, the code of any diagnosis in the
        /// model's global selection. Selector types starting with "MultiUse" skip this, so their
        /// rows stay available even when already selected. For example, with "J06.9" selected, a
        /// row "J06.9" is hidden but "j06.9" is not.
        /// </summary>
        private void HideRowWhileSelected(UltraGridRow row, Diagnosis diagnosis)
        {
            ICollection<Diagnosis> globalSelection = _Model.GetGlobalSelection();

            // row kann auch mehrfach auftreten.
            if (!_Model.SelectorType.StartsWith("MultiUse"))
            {
                if (!row.Hidden)
                {
                    foreach (Diagnosis selectedDiagnosis in globalSelection)
                    {
                        if (string.Compare(selectedDiagnosis.IcdCode, diagnosis.IcdCode, false,
                                CultureInfo.InvariantCulture) == 0)
                        {
                            row.Hidden = true;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For selector types starting with "AU", a visible non-primary row is hidden unless at
        /// least one diagnosis in the global selection is primary; primary rows are left alone. For
        /// example, with an empty global selection every secondary row is hidden, and once a
        /// primary is selected they all show at the next opening.
        /// </summary>
        private void HideRowWhileSecundaryAndNoPrimarySelected(UltraGridRow row, Diagnosis diagnosis)
        {
            ICollection<Diagnosis> globalSelection = _Model.GetGlobalSelection();

            // AUB verwenden sekundäre Diagnosen erst wenn eine priomäre Diagnose verfügbar ist
            if (_Model.SelectorType.StartsWith("AU"))
            {
                if (!row.Hidden)
                {
                    if (!diagnosis.IsPrimary)
                    {
                        bool primaryFound = false;
                        foreach (Diagnosis selectedDiagnosis in globalSelection)
                        {
                            if (selectedDiagnosis.IsPrimary)
                            {
                                primaryFound = true;
                                break;
                            }
                        }
                        row.Hidden = !primaryFound;
                    }
                }
            }
        }

        protected override void OnInitializeLayout(InitializeLayoutEventArgs e)
        {
            base.OnInitializeLayout(e);

            // Drop-down style with auto-complete off, so typed text stays as entered until Enter
            // asks the model to resolve it.
            this.DropDownStyle = UltraComboStyle.DropDown;
            this.DisplayLayout.Override.TipStyleCell = TipStyle.Show;
            this.DisplayLayout.Override.CellAppearance.TextTrimming = TextTrimming.EllipsisWord;
            this.DisplayLayout.Override.HotTrackRowAppearance.BackColor = Color.FromArgb(255, 232, 246, 251);
            this.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            this.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            // DisplayMember is the Display column, which is then given zero width and hidden, so
            // it supplies the edit text without showing in the list.
            this.DisplayMember = _DisplayIdentifier;
            this.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;

            UltraGridBand band = this.DisplayLayout.Bands[0];

            UltraGridColumn icdCodeCol = band.Columns[_IcdCodeIdentifier];
            icdCodeCol.Header.Caption = SR.IcdCodeCaption;
            icdCodeCol.Header.ToolTipText = SR.IcdCodeCaption;
            // The ICD code column is capped at 100 pixels and the flag columns at 30, leaving the
            // diagnosis text column the main width of 350.
            icdCodeCol.Width = 100;
            icdCodeCol.MaxWidth = 100;

            UltraGridColumn displayCol = band.Columns[_DisplayIdentifier];
            displayCol.Header.Caption = string.Empty;
            displayCol.Header.ToolTipText = string.Empty;
            displayCol.Width = 0;
            displayCol.MaxWidth = 0;

            UltraGridColumn dcCol = band.Columns[_DiagnosisTextIdentifier];
            dcCol.Header.Caption = SR.DiagnoseCaption;
            dcCol.Header.ToolTipText = SR.DiagnoseCaption;
            // One line per cell; with the word-ellipsis trimming and the cell tip style set above,
            // long text is cut at a word and the cell tip can show it.
            dcCol.CellMultiLine = DefaultableBoolean.False;
            dcCol.Width = 350;
            dcCol.CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;            
            dcCol.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.WrapText;
            
            UltraGridColumn dateCol = band.Columns[_DateIdentifier];
            dateCol.Header.Caption = SR.DateCaption;
            dateCol.Header.ToolTipText = SR.DateCaption;
            dateCol.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            dateCol.Width = 120;

            UltraGridColumn suranssCol = band.Columns[_DiagnosisSurenessIdentifier];
            suranssCol.Header.Caption = SR.DiagnosisSurenessCaption;
            suranssCol.Header.ToolTipText = SR.DiagnosisSurenessTooltip;
            suranssCol.Width = 30;
            suranssCol.MaxWidth = 30;

            UltraGridColumn sideCol = band.Columns[_SideLocalizationIdentifier];
            sideCol.Header.Caption = SR.SideLocalizationCaption;
            sideCol.Header.ToolTipText = SR.SideLocalizationTooltip;
            sideCol.Width = 30;
            sideCol.MaxWidth = 30;            

            UltraGridColumn continuousCol = band.Columns[_IsContinuousToStringIdentifier];
            continuousCol.Header.Caption = SR.IsContinuousCaption;
            continuousCol.Header.ToolTipText = SR.IsContinuousTooltip;
            continuousCol.Width = 30;
            continuousCol.MaxWidth = 30;

            UltraGridColumn showDCCol = band.Columns[_ShowDiagnosisTextIdentifier];
            showDCCol.Header.Caption = SR.ShowDiagnosisTextCaption;
            showDCCol.Header.ToolTipText = SR.ShowDiagnosisTextTooltip;
            showDCCol.Width = 30;
            showDCCol.MaxWidth = 30;

            band.Columns[_DisplayIdentifier].Hidden = true;
            band.Columns[_IsAccountableIdentifier].Hidden = true;
            band.Columns[_IsPrimaryIdentifier].Hidden = true;
            band.Columns[_ScheinDiagnosisIdIdentifier].Hidden = true;
            band.Columns[_DeletedIdentifier].Hidden = true;
            band.Columns[_IsContinuousIdentifier].Hidden = true;
            band.Columns[_ShowDiagnosisTextIdentifier].Hidden = true;

            // Empty Diagnosis should be shown in gray italic
            if (this.Rows.Count > 0)
            {
                // Only the text cell of row 0 is styled, so the empty entry has to be the first
                // item in the model's list for this to hit it.
                this.Rows[0].Cells[_DiagnosisTextIdentifier].Appearance.ForeColor = Color.DarkGray;
                this.Rows[0].Cells[_DiagnosisTextIdentifier].Appearance.FontData.Italic = DefaultableBoolean.True;
            }
        }

        /// <summary>
        /// Marks the first row whose list object equals the diagnosis as selected; if none matches,
        /// the current selection is kept. A null or empty diagnosis clears SelectedRow instead.
        /// </summary>
        private void SelectRow(Diagnosis diagnosis)
        {
            if (diagnosis.IsNotNull() && !Diagnosis.IsEmptyDiagnosis(diagnosis))
            {
                foreach (UltraGridRow row in Rows)
                {
                    if (diagnosis.Equals(row.ListObject))
                    {
                        row.Selected = true;
                        break;
                    }
                }
            }
            else
            {
                SelectedRow = null;
            }
        }

        private void OnModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Enabled is handled by its own if, outside the else-if chain below; of State, Items,
            // Tooltip and Visible, only the matching branch runs.
            if (e.PropertyName == "Enabled")
            {
                Enabled = _Model.Enabled;
            }
            if (e.PropertyName == "State")
            {
                // State re-applies the model's selection and its appearance to the grid.
                SelectRow(_Model.SelectedDiagnosis);
                ChangeAppearance(_Model.SelectedDiagnosis);
            }
            else if (e.PropertyName == "Items")
            {
                // The list is rebound, and the appearance is restyled only when the model reports
                // a selected diagnosis.
                DataSource = _Model.Items;

                if (_Model.HasSelectedDiagnosis)
                {
                    ChangeAppearance(_Model.SelectedDiagnosis);
                }
            }
            else if (e.PropertyName == "Tooltip")
            {
                Tooltip = _Model.Tooltip;
            }
            else if (e.PropertyName == "Visible")
            {
                Visible = _Model.Visible;
            }
        }
    }
}

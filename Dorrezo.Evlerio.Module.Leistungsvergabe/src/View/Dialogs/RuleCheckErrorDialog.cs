/*
 * Shows the results of a rule check in a grid and lets the user decide, for each blocking error,
 * whether to cancel, save anyway, or save with a reason. A caller passes the results and the ids
 * of updated Leistungen to ShowDialog or ShowDialogNoCancel. PrepareDialog then checks a radio
 * button, and that button's CheckedChanged handler clears the grid and calls DisplayErrors to fill
 * it for the chosen view. Only new errors at Error severity or above get an editable ChoiceCell;
 * other errors get a read-only text status. When a choice edit ends, ErrorsDataGridViewCellEndEdit
 * writes SaveAnyway and AskForReason back onto the RuleCheckError in the row's Tag, so the caller
 * reads the decisions from the same results object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs
{
	/// <summary>
	/// Summary description for RuleCheckErrorDialog.
	/// </summary>
	public class RuleCheckErrorDialog : Client.Dialogs.DialogBase
	{
        /// <summary>
        /// Results being shown. ShowDialog and ShowDialogNoCancel set it before PrepareDialog,
        /// because the radio handler reads it to fill the grid.
        /// </summary>
        private IRuleCheckResults _State;

        /// <summary>
        /// Text colors of the three choices, applied to the cell by SetComboCellColor; the brushes
        /// below draw the same colors in the open drop-down list.
        /// </summary>
        private readonly Color _CancelColor = Color.FromArgb(178, 34, 34);
        private readonly Color _IgnoreColor = Color.FromArgb(220, 110, 0);
        private readonly Color _ReasonColor = Color.FromArgb(0, 0, 255);

        /// <summary>
        /// These serve both as the values stored in the status cell and as the positions of the
        /// choices in CreateComboCell's list, which lets GetBrushForItem map a list index straight
        /// to a color.
        /// </summary>
        private const int _PlacingCancel = 0;
        private const int _PlacingIgnore = 1;
        private const int _PlacingReason = 2;

        /// <summary>
        /// Created once in the constructor and disposed in Dispose.
        /// </summary>
        private readonly Brush _CancelBrush;
        private readonly Brush _IgnoreBrush;
        private readonly Brush _ReasonBrush;

        /// <summary>
        /// Position of the status column, which is the fourth column the constructor adds; used to
        /// hide it, to swap in the choice cell and to recognise its edits.
        /// </summary>
        private int _StatusColumnIndex;

        /// <summary>
        /// An error counts as new when its LeistungId is zero or less, or is in this list.
        /// ShowDialogNoCancel passes an empty list, so there only errors without a positive id
        /// count as new.
        /// </summary>
        private IList<long> _UpdatedLeistungen; 

        private IContainer components;
        private Panel pViewSelect;
        private DataGridView dgvErrors;
        private RadioButton rbAllErrors;
        private RadioButton rbNewErrors;

		/// <summary>
		/// CTOR
		/// </summary>
		public RuleCheckErrorDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            _CancelBrush = new SolidBrush(_CancelColor);
            _IgnoreBrush = new SolidBrush(_IgnoreColor);
            _ReasonBrush = new SolidBrush(_ReasonColor);

            // Columns are built by hand and rows are filled by value, so nothing is bound by
            // property name.
            dgvErrors.AutoGenerateColumns = false;

            var dateColumn = new DataGridViewTextBoxColumn();
            dateColumn.HeaderText = SR.ErrorLannetorColHeaderDate;
            dateColumn.Width = 70;
            // "d" shows the date in the current culture's short date format.
            dateColumn.DefaultCellStyle.Format = "d";
            dateColumn.ReadOnly = true;
            dgvErrors.Columns.Add(dateColumn);

            var fk5001Column = new DataGridViewTextBoxColumn();
            fk5001Column.HeaderText = SR.ErrorLannetorColHeaderGnr;
            fk5001Column.Width = 58;
            fk5001Column.ReadOnly = true;
            dgvErrors.Columns.Add(fk5001Column);

            var msgColumn = new DataGridViewTextBoxColumn();
            msgColumn.HeaderText = SR.ErrorLannetorColHeaderMessage;
            // The message and status columns share the width left over by the two fixed columns in
            // an 80 to 25 ratio.
            msgColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            msgColumn.FillWeight = 80f;
            msgColumn.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // Every column is read-only at column level; DisplayErrors unlocks only the status
            // cell of an editable row.
            msgColumn.ReadOnly = true;
            dgvErrors.Columns.Add(msgColumn);

            var vergabeColumn = new DataGridViewTextBoxColumn();
            vergabeColumn.HeaderText = SR.ErrorLannetorColHeaderVergabe;
            vergabeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            vergabeColumn.FillWeight = 25f;
            vergabeColumn.ReadOnly = true;
            dgvErrors.Columns.Add(vergabeColumn);

            // Matches the order of the Add calls above, so adding or moving a column means
            // changing this value.
            _StatusColumnIndex = 3;
		}

        /// <summary>
        /// Stores the results and updated ids before PrepareDialog, whose radio change fills the
        /// grid from them. A null owner shows the dialog without a parent.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner,
                                       IRuleCheckResults results, 
                                       IList<long> updatedLeistungen)
        {
            _State = results;
            _UpdatedLeistungen = updatedLeistungen;

            PrepareDialog();

            if (owner != null)
            {
                return ShowDialog(owner);
            }
            return ShowDialog();
        }

        /// <summary>
        /// Works like ShowDialog with an empty updated list and a hidden cancel button.
        /// </summary>
        public DialogResult ShowDialogNoCancel(IWin32Window owner, IRuleCheckResults results)
        {
            _State = results;
            _UpdatedLeistungen = new List<long>(0);

            PrepareDialog();

            base.CancelButtonVisible = false;

            if (owner != null)
            {
                return ShowDialog(owner);
            }
            return ShowDialog();
        }

        /// <summary>
        /// The list order Cancel, OK, Reason matches the values 0, 1, 2, so an item's index equals
        /// its value. DisplayMember and ValueMember point at each pair's Key and Value.
        /// </summary>
        private DataGridViewCell CreateComboCell(RuleCheckError error)
        {
            var comboCell = new ChoiceCell();

            var items = new List<KeyValuePair<string, int>>();

            items.Add(new KeyValuePair<string, int>(SR.ErrorLannetorCellTextCancel, _PlacingCancel));

            items.Add(new KeyValuePair<string, int>(SR.ErrorLannetorCellTextOK, _PlacingIgnore));

            items.Add(new KeyValuePair<string, int>(SR.ErrorLannetorCellTextReason, _PlacingReason));

            comboCell.DataSource = items.ToArray();
            comboCell.DisplayMember = "Key";
            comboCell.ValueMember = "Value";
            return comboCell;
        }

        /// <summary>
        /// The choice cell as the .NET grid runs it; Mono's combo cell shows and parses its value as it is (the
        /// choice read "0"), leaves an editable cell of a read-only column locked and, binding its list at the
        /// first edit, ends that edit at once.
        /// </summary>
        private class ChoiceCell : DataGridViewComboBoxCell
        {
            /// <summary>
            /// Read back from DataSource, which CreateComboCell sets to an array of pairs.
            /// </summary>
            private KeyValuePair<string, int>[] Choices
            {
                get { return (KeyValuePair<string, int>[])DataSource; }
            }

            /// <summary>
            /// Clears the ReadOnly bit inherited from the read-only status column whenever the
            /// cell's own ReadOnly property is false, so the inherited lock does not block editing.
            /// </summary>
            public override DataGridViewElementStates GetInheritedState(int rowIndex)
            {
                var state = base.GetInheritedState(rowIndex);
                return ReadOnly ? state : state & ~DataGridViewElementStates.ReadOnly;
            }

            /// <summary>
            /// Shows a stored value as its choice text, so 1 becomes the OK text. A value that
            /// matches no choice, such as null, falls back to the base formatting.
            /// </summary>
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
                                                        TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter,
                                                        DataGridViewDataErrorContexts context)
            {
                foreach (var choice in Choices)
                {
                    if (Equals(choice.Value, value))
                    {
                        return choice.Key;
                    }
                }
                return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            }

            /// <summary>
            /// Does the reverse of the formatting above: turns the picked text back into its int,
            /// which ErrorsDataGridViewCellEndEdit then casts from Value.
            /// </summary>
            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
                                                       TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            {
                foreach (var choice in Choices)
                {
                    if (Equals(choice.Key, formattedValue))
                    {
                        return choice.Value;
                    }
                }
                return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            }

            protected override void OnDataGridViewChanged()
            {
                // the grid's binding context made now, before an edit binds the list to it (making it ends the edit)
                if (DataGridView != null)
                {
                    _ = DataGridView.BindingContext;
                }
                base.OnDataGridViewChanged();
            }

            /// <summary>
            /// After the base sets up the combo editor, selects the item whose Value equals the
            /// cell's stored int, so the editor opens on the choice the cell holds.
            /// </summary>
            public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                ((ComboBox)DataGridView.EditingControl).SelectedValue = Value;
            }
        }

        /// <summary>
        /// Enables the new view only when there are new errors, and picks it if so; otherwise it
        /// picks the all view. Changing Checked raises CheckedChanged, whose handler fills the
        /// grid, so this step is what first shows the rows.
        /// </summary>
        private void PrepareDialog()
        {
            rbNewErrors.Enabled = ResultsHasNewErrors(_State);

            if (rbNewErrors.Enabled)
            {
                rbNewErrors.Checked = true;
            }
            else
            {
                rbAllErrors.Checked = true;
            }
        }

        /// <summary>
        /// The new view skips errors whose LeistungId is positive and not in _UpdatedLeistungen,
        /// and the all view skips exactly the others, so the two views never share an error. For
        /// example, with updated ids {7}, ids 0 and 7 appear in the new view and id 9 appears only
        /// in the all view.
        /// </summary>
        private void DisplayErrors(IRuleCheckResults results)
        {
            foreach (var ruleCheckError in results.RuleCheckResults)
            {
                if (rbNewErrors.Checked)
                {
                    if ((ruleCheckError.LeistungId > 0) && ! _UpdatedLeistungen.Contains(ruleCheckError.LeistungId))
                    {
                        continue;
                    }
                }

                if (rbAllErrors.Checked)
                {
                    if ((ruleCheckError.LeistungId <= 0) || _UpdatedLeistungen.Contains(ruleCheckError.LeistungId))
                    {
                        continue;
                    }
                }

                var messages = ruleCheckError.GetRuleCheckErrorMessages();
                int rowIndex = 0;
                // Every error shown in the all view takes this branch; none in the new view does,
                // because such errors were skipped above.
                if (ruleCheckError.LeistungId > 0 && !_UpdatedLeistungen.Contains(ruleCheckError.LeistungId))
                {
                    rowIndex = AddRow(ruleCheckError, messages[0].ErrorMessage, SR.ErrorLannetorCellTextPlacingDone, true);
                }
                else if (ruleCheckError.GetAccumulatedSeverity() < Dorrezo.Common.DataContainer.ErrorSeverity.Error)
                {
                    rowIndex = AddRow(ruleCheckError, messages[0].ErrorMessage, SR.ErrorLannetorCellTextPlacingNotPossible, true);
                }
                else
                {
                    var row = new DataGridViewRow();
                    var msg = messages[0].ErrorMessage;
                    if (!string.IsNullOrEmpty(msg) && msg.Length > 1000)
                    {
                        // clamp the msg as rendering with the editable combobox in addition to the long text crashes the DataGridView control
                         msg = msg.Substring(0, 1000) + "... (und weitere)";
                    }

                    // CreateCells makes text cells from the column templates. SaveAnyway fills the
                    // status slot only until the next two lines replace that cell with a
                    // ChoiceCell.
                    row.CreateCells(dgvErrors,
                                    ruleCheckError.Date, 
                                    ruleCheckError.FK5001, 
                                    msg, 
                                    ruleCheckError.SaveAnyway);
                    row.Cells.RemoveAt(_StatusColumnIndex);
                    row.Cells.Insert(_StatusColumnIndex, CreateComboCell(ruleCheckError));
                    rowIndex = dgvErrors.Rows.Add(row);
                    var statusCell = dgvErrors.Rows[rowIndex].Cells[_StatusColumnIndex];
                    // The starting choice depends only on SaveAnyway: true gives OK (1) and false
                    // gives Cancel (0). Reason is never preselected, so a row rebuilt after a
                    // Reason choice shows OK.
                    statusCell.Value = ruleCheckError.SaveAnyway ? _PlacingIgnore : _PlacingCancel;
                    SetComboCellColor(statusCell, (int)statusCell.Value);
                    // The column stays read-only; this cell-level flag, honoured by
                    // ChoiceCell.GetInheritedState, is what lets the user edit this cell.
                    statusCell.ReadOnly = false; // enable editing
                }

                // Only the first row of an error carries the tag; ErrorsDataGridViewCellEndEdit
                // reads it to find the error that a choice belongs to.
                dgvErrors.Rows[rowIndex].Tag = ruleCheckError;

                // Each further message gets its own read-only row with empty date and number and
                // no tag.
                for(int i = 1; i < messages.Count; i++)
                {
                    rowIndex = AddRow(null, messages[i].ErrorMessage, null, true);
                }
            }
        }

        /// <summary>
        /// Adds a row of plain text values and sets its status cell's ReadOnly flag; a null error
        /// leaves date and number empty. Messages longer than 1000 characters are cut to 1000 plus
        /// a suffix, the same limit the choice rows use. Returns the index of the new row.
        /// </summary>
        private int AddRow(RuleCheckError error, string msg, string status, bool readOnly)
        {
            int idx = 0;

            var trimmedMsg = msg;
            if (!string.IsNullOrEmpty(msg) && msg.Length > 1000)
            {
                trimmedMsg = msg.Substring(0, 1000) + "... (und weitere)";
            }

            if (error != null)
            {
                idx = dgvErrors.Rows.Add(error.Date, error.FK5001, trimmedMsg, status);
            }
            else
            {
                idx = dgvErrors.Rows.Add(null, null, trimmedMsg, status);
            }

            dgvErrors.Rows[idx].Cells[_StatusColumnIndex].ReadOnly = readOnly;
            
            return idx;
        }

        /// <summary>
        /// Mirrors the new view's filter: returns true as soon as any error has a LeistungId below
        /// 1 or one found in _UpdatedLeistungen. An empty result list gives false.
        /// </summary>
        private bool ResultsHasNewErrors(IRuleCheckResults results)
        {
            foreach (var result in results.RuleCheckResults)
            {
                if (result.LeistungId < 1L || (_UpdatedLeistungen != null && _UpdatedLeistungen.Contains(result.LeistungId)))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Owner-draws one item of the open choice list: the selected item in the highlight text
        /// color, and every other item in its choice color, looked up by index because the index
        /// equals the value.
        /// </summary>
        private void ComboDrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox combo = (ComboBox)sender;

            Brush brush = null;

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                brush = SystemBrushes.HighlightText;
            }
            else
            {
                brush = GetBrushForItem(e.Index);
            }

            // The items are the pairs from CreateComboCell's array, so this cast holds and Key is
            // the display text.
            var item = (KeyValuePair<string, int>)combo.Items[e.Index];

            e.DrawBackground();

            e.Graphics.DrawString(item.Key, 
                                  e.Font, 
                                  brush, 
                                  e.Bounds);

            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Any index other than the three choices draws in black.
        /// </summary>
        private Brush GetBrushForItem(int index)
        {
            Brush brush = null;


            switch (index)
            {
                case _PlacingCancel:
                    {
                        brush = _CancelBrush;
                        break;
                    }
                case _PlacingIgnore:
                    {
                        brush = _IgnoreBrush;
                        break;
                    }
                case _PlacingReason:
                    {
                        brush = _ReasonBrush;
                        break;
                    }
                default:
                    {
                        brush = Brushes.Black;
                        break;
                    }
            }

            return brush;
        }

        /// <summary>
        /// The grid reuses its editing control, so the handler is removed before it is added to
        /// keep a single subscription. OwnerDrawFixed makes the combo raise DrawItem.
        /// </summary>
        private void ErrorsDataGridViewEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox combo = e.Control as ComboBox;

            if (combo != null)
            {
                combo.DrawMode = DrawMode.OwnerDrawFixed;
                combo.DrawItem -= ComboDrawItem;
                combo.DrawItem += ComboDrawItem;
            }
        }

        /// <summary>
        /// Writes the choice into the tagged error: Cancel (0) sets SaveAnyway and AskForReason to
        /// false, OK (1) sets them to true and false, and Reason (2) sets both to true. Rows
        /// without a tag, such as continuation rows, are ignored; afterwards the cell is recolored.
        /// </summary>
        private void ErrorsDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == _StatusColumnIndex)
            {
                var errorFromTag = dgvErrors.Rows[e.RowIndex].Tag as RuleCheckError;
                if (errorFromTag != null)
                {
                    var statusCell = dgvErrors.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    var state = (int)statusCell.Value;

                    if (state == _PlacingCancel)
                    {
                        errorFromTag.SaveAnyway = false;
                    }
                    else
                    {
                        errorFromTag.SaveAnyway = true;
                    }

                    if (state == _PlacingReason)
                    {
                        errorFromTag.AskForReason = true;
                    }
                    else
                    {
                        errorFromTag.AskForReason = false;
                    }

                    SetComboCellColor(statusCell, state);
                }
            }
        }

        /// <summary>
        /// Changes only the cell's text color; values outside 0 to 2 turn it black.
        /// </summary>
        private void SetComboCellColor(DataGridViewCell cell, int value)
        {
            switch (value)
            {
                case _PlacingCancel:
                    {
                        cell.Style.ForeColor = _CancelColor;
                        break;
                    }
                case _PlacingIgnore:
                    {
                        cell.Style.ForeColor = _IgnoreColor;
                        break;
                    }
                case _PlacingReason:
                    {
                        cell.Style.ForeColor = _ReasonColor;
                        break;
                    }
                default:
                    {
                        cell.Style.ForeColor = Color.Black;
                        break;                        
                    }
            }
        }

        /// <summary>
        /// Both radio buttons use this handler, so one switch runs it twice, once for the button
        /// losing its check and once for the button gaining it. Each run clears the grid and
        /// rebuilds it from _State; in the all view the status column is hidden and the text is
        /// gray.
        /// </summary>
        private void ErrorRadioButtonCheckedChanged(object sender, EventArgs e)
        {
            dgvErrors.Rows.Clear();

            if(rbNewErrors.Checked)
            {
                dgvErrors.DefaultCellStyle.ForeColor = Color.Black;
                dgvErrors.Columns[_StatusColumnIndex].Visible = true;
            }
            else
            {
                dgvErrors.DefaultCellStyle.ForeColor = Color.Gray;
                dgvErrors.Columns[_StatusColumnIndex].Visible = false;
            }

            DisplayErrors(_State);
        }

        /// <summary>
        /// Also disposes the three brushes made in the constructor; the colors are values and need
        /// no disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                if (_CancelBrush != null) _CancelBrush.Dispose();
                if (_IgnoreBrush != null) _IgnoreBrush.Dispose();
                if (_ReasonBrush != null) _ReasonBrush.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes and texts come from the form's resources. Both radio buttons share
        /// ErrorRadioButtonCheckedChanged, the grid's edit events are wired here, and users cannot
        /// add, delete or resize rows.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(RuleCheckErrorDialog));
            pViewSelect = new Panel();
            rbAllErrors = new RadioButton();
            rbNewErrors = new RadioButton();
            dgvErrors = new DataGridView();
            ContentPanel.SuspendLayout();
            pViewSelect.SuspendLayout();
            ((ISupportInitialize)dgvErrors).BeginInit();
            SuspendLayout();
            // 
            // ContentPanel
            // 
            ContentPanel.Controls.Add(dgvErrors);
            ContentPanel.Controls.Add(pViewSelect);
            resources.ApplyResources(ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(BtnPanel, "BtnPanel");
            // 
            // pViewSelect
            // 
            pViewSelect.Controls.Add(rbAllErrors);
            pViewSelect.Controls.Add(rbNewErrors);
            resources.ApplyResources(pViewSelect, "pViewSelect");
            pViewSelect.Name = "pViewSelect";
            // 
            // rbAllErrors
            // 
            resources.ApplyResources(rbAllErrors, "rbAllErrors");
            rbAllErrors.Name = "rbAllErrors";
            rbAllErrors.TabStop = true;
            rbAllErrors.UseVisualStyleBackColor = true;
            rbAllErrors.CheckedChanged += ErrorRadioButtonCheckedChanged;
            // 
            // rbNewErrors
            // 
            resources.ApplyResources(rbNewErrors, "rbNewErrors");
            rbNewErrors.Name = "rbNewErrors";
            rbNewErrors.TabStop = true;
            rbNewErrors.UseVisualStyleBackColor = true;
            rbNewErrors.CheckedChanged += ErrorRadioButtonCheckedChanged;
            // 
            // dgvErrors
            // 
            dgvErrors.AllowUserToAddRows = false;
            dgvErrors.AllowUserToDeleteRows = false;
            dgvErrors.AllowUserToOrderColumns = true;
            dgvErrors.AllowUserToResizeRows = false;
            dgvErrors.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvErrors.BackgroundColor = SystemColors.Window;
            dgvErrors.BorderStyle = BorderStyle.None;
            dgvErrors.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(dgvErrors, "dgvErrors");
            dgvErrors.MultiSelect = false;
            dgvErrors.Name = "dgvErrors";
            dgvErrors.CellEndEdit += ErrorsDataGridViewCellEndEdit;
            dgvErrors.EditingControlShowing += ErrorsDataGridViewEditingControlShowing;
            // 
            // RuleCheckErrorDialog
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Name = "RuleCheckErrorDialog";
            ContentPanel.ResumeLayout(false);
            pViewSelect.ResumeLayout(false);
            pViewSelect.PerformLayout();
            ((ISupportInitialize)dgvErrors).EndInit();
            ResumeLayout(false);
        }
    }
}

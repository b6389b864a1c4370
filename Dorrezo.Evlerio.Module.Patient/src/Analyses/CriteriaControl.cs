using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    /// <summary>
    /// One criteria row of the combined patient search: its letter, the entry or criteria type
    /// searched, the content, how often (operator and count) and the time range (from/until with
    /// their counts), with buttons to add a row below and to remove this one.
    /// </summary>
    [ToolboxItem(false)]
    public class CriteriaControl : UserControl
    {
        private readonly Label _lblRowNumber = new Label();
        private readonly ComboBox _cmbType = new ComboBox();
        private readonly TextBox _tbContent = new TextBox();
        private readonly ComboBox _cmbOperator = new ComboBox();
        private readonly NumericUpDown _numCount = new NumericUpDown();
        private readonly ComboBox _cmbFrom = new ComboBox();
        private readonly NumericUpDown _numFromCount = new NumericUpDown();
        private readonly ComboBox _cmbUntil = new ComboBox();
        private readonly NumericUpDown _numUntilCount = new NumericUpDown();
        private readonly Button _btnAdd = new Button();
        private readonly Button _btnRemove = new Button();
        private bool _Filling;

        /// <summary>Raised by the add button: the search view appends a new row.</summary>
        public event EventHandler CriteriaAdd;

        /// <summary>Raised when a value of the row was changed by the user.</summary>
        public event EventHandler CriteriaChanged;

        /// <summary>Raised by the remove button: the search view takes this row out.</summary>
        public event EventHandler CriteriaRemove;

        public CriteriaControl()
        {
            Height = 26;
            Width = 860;
            _lblRowNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            _tbContent.Width = 180;
            _numCount.Maximum = _numFromCount.Maximum = _numUntilCount.Maximum = 9999;
            _numCount.Width = _numFromCount.Width = _numUntilCount.Width = 50;
            _btnAdd.Text = "+";
            _btnRemove.Text = "-";
            _btnAdd.Width = _btnRemove.Width = 24;
            _lblRowNumber.Width = 24;
            _cmbType.Width = 170;
            _cmbOperator.Width = 50;
            _cmbFrom.Width = _cmbUntil.Width = 130;

            int x = 0;
            foreach (Control c in new Control[] { _lblRowNumber, _cmbType, _tbContent, _cmbOperator, _numCount,
                _cmbFrom, _numFromCount, _cmbUntil, _numUntilCount, _btnAdd, _btnRemove })
            {
                c.Location = new System.Drawing.Point(x, 2);
                x += c.Width + 3;
                Controls.Add(c);
            }

            foreach (ComboBox cmb in new[] { _cmbType, _cmbOperator, _cmbFrom, _cmbUntil })
            {
                cmb.DropDownStyle = ComboBoxStyle.DropDownList;
                cmb.SelectedIndexChanged += OnValueChanged;
            }
            _tbContent.TextChanged += OnValueChanged;
            _numCount.ValueChanged += OnValueChanged;
            _numFromCount.ValueChanged += OnValueChanged;
            _numUntilCount.ValueChanged += OnValueChanged;
            _btnAdd.Click += (s, e) => CriteriaAdd?.Invoke(this, EventArgs.Empty);
            _btnRemove.Click += (s, e) => CriteriaRemove?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The row's letter (A, B, ...), which the search's criteria order refers to.</summary>
        public string RowNumber
        {
            get { return _lblRowNumber.Text; }
            set { _lblRowNumber.Text = value; }
        }

        /// <summary>
        /// The row as a criterion (type, content, operator and count, time range); setting null
        /// empties the row.
        /// </summary>
        public PatientCombinedCriteria Criteria
        {
            get
            {
                PatientCombinedCriteria pcc = new PatientCombinedCriteria();
                pcc.RowNumber = RowNumber;
                object type = _cmbType.SelectedValue;
                if (type is EntryType)
                    pcc.EntryType = (EntryType)type;
                else if (type is CriteriaType)
                    pcc.CriteriaType = (CriteriaType)type;
                pcc.CriteriaContent = _tbContent.Text;
                pcc.Operator = _cmbOperator.SelectedValue is Operator ? (Operator)_cmbOperator.SelectedValue : Operator.keiner;
                pcc.Count = (long)_numCount.Value;
                pcc.DateRange.From = _cmbFrom.SelectedValue is TimeOperator ? (TimeOperator)_cmbFrom.SelectedValue : TimeOperator.unendlich;
                pcc.DateRange.FromCount = (long)_numFromCount.Value;
                pcc.DateRange.Until = _cmbUntil.SelectedValue is TimeOperator ? (TimeOperator)_cmbUntil.SelectedValue : TimeOperator.unendlich;
                pcc.DateRange.UntilCount = (long)_numUntilCount.Value;
                return pcc;
            }
            set
            {
                _Filling = true;
                try
                {
                    EnsureFilled();
                    PatientCombinedCriteria pcc = value ?? new PatientCombinedCriteria();
                    SelectType(pcc);
                    _tbContent.Text = pcc.CriteriaContent ?? string.Empty;
                    _cmbOperator.SelectedValue = pcc.Operator;
                    _numCount.Value = Math.Min(_numCount.Maximum, Math.Max(0, pcc.Count));
                    TimeOperator from = value == null ? TimeOperator.unendlich : pcc.DateRange.From;
                    TimeOperator until = value == null ? TimeOperator.unendlich : pcc.DateRange.Until;
                    _cmbFrom.SelectedValue = from;
                    _numFromCount.Value = Math.Min(_numFromCount.Maximum, Math.Max(0, pcc.DateRange.FromCount));
                    _cmbUntil.SelectedValue = until;
                    _numUntilCount.Value = Math.Min(_numUntilCount.Maximum, Math.Max(0, pcc.DateRange.UntilCount));
                }
                finally
                {
                    _Filling = false;
                }
            }
        }

        /// <summary>Hides the add button (true) once the search holds as many rows as it allows.</summary>
        public void HideShowAdd(bool hide)
        {
            _btnAdd.Visible = !hide;
        }

        private void EnsureFilled()
        {
            if (_cmbType.DataSource != null)
                return;
            // Entry types of the record and the search's own criteria types (insurance IK, zip).
            StatisticHelper.FillCriteriaType(_cmbType, true);
            FillEnum(_cmbOperator, typeof(Operator));
            FillEnum(_cmbFrom, typeof(TimeOperator));
            FillEnum(_cmbUntil, typeof(TimeOperator));
        }

        private static void FillEnum(ComboBox comboBox, Type enumType)
        {
            List<ComboBoxItem> items = new List<ComboBoxItem>();
            List<object> seen = new List<object>();
            foreach (Enum value in Enum.GetValues(enumType))
            {
                // Aliases (such as Operator.Contains) give the same value once.
                if (seen.Contains(value))
                    continue;
                seen.Add(value);
                items.Add(new ComboBoxItem(value.GetDisplayText(), value));
            }
            comboBox.DataSource = items;
            comboBox.DisplayMember = "Text";
            comboBox.ValueMember = "Tag";
        }

        private void SelectType(PatientCombinedCriteria pcc)
        {
            _cmbType.SelectedIndex = _cmbType.Items.Count > 0 ? 0 : -1;
            foreach (ComboBoxItem item in _cmbType.Items)
            {
                EntryType et = item.Tag as EntryType;
                bool match = pcc.EntryType != null
                    ? et != null && et.TypeShort == pcc.EntryType.TypeShort
                    : et == null && item.Tag is CriteriaType && (CriteriaType)item.Tag == pcc.CriteriaType;
                if (match)
                {
                    _cmbType.SelectedItem = item;
                    return;
                }
            }
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
            if (!_Filling)
                CriteriaChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

/*
 * A dialog for editing up to four date ranges, one per numbered part, each with a start and an end
 * picker. The caller passes a base date and an earlier result string; on load, InitFields derives
 * default limits and values from the date, and ParseAndLoadData then overwrites pickers from the
 * string. While the dialog is open, the two event handlers keep each end picker's minimum at or
 * after its start and keep the "n of total" labels in step with the ticked boxes. After the dialog
 * closes, GetMehrfachVOData turns the ticked rows back into the same text format.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Dorrezo.Fxr.Common.Extensions;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Dialogs
{
    public partial class MehrfachVODialog : Form
    {
        /// <summary>
        /// Base for all picker limits; left at DateTime.MinValue by the parameterless constructor,
        /// which makes InitFields skip all range setup.
        /// </summary>
        private DateTime Ausstellungsdatum;
        /// <summary>
        /// Text from an earlier GetMehrfachVOData call, one "n:start-end" entry per line; null or
        /// empty means defaults only.
        /// </summary>
        private string CompleteDataSet;
        /// <summary>
        /// True only during Load, so the ValueChanged and CheckedChanged handlers ignore the
        /// changes made while filling the controls.
        /// </summary>
        private bool initialising;

        public MehrfachVODialog()
        {
            InitializeComponent();
        }

        public MehrfachVODialog(DateTime ausstellungsDatum,
                                string completeDataSet) : this()
        {
            Ausstellungsdatum = ausstellungsDatum;
            CompleteDataSet = completeDataSet;
        }

        #region Event handlers

        private void MehrfachVODialog_Load(object sender,
                                           EventArgs e)
        {
            initialising = true;
            InitFields();
            // Parse and load data set
            if (!string.IsNullOrEmpty(CompleteDataSet))
            {
                ParseAndLoadData();
            }

            initialising = false;
        }

        #endregion


        /// <summary>
        /// Writes one line per ticked row as "n:dd.MM.yyyy-dd.MM.yyyy", e.g.
        /// "3:20.05.2024-30.12.2024". Rows are written in order 1 to 4, and AppendLine ends each
        /// one with Environment.NewLine, which ParseAndLoadData later splits on "\r\n". An empty
        /// string means no box is ticked.
        /// </summary>
        public string GetMehrfachVOData()
        {
            var resultString = new System.Text.StringBuilder();
            if (checkBox1.Checked)
            {
                resultString.Append("1:");
                resultString.Append(dtpMFVOBeginn1.Value.ToString("dd.MM.yyyy"));
                resultString.Append("-");
                resultString.AppendLine(dtpMFVOEnde1.Value.ToString("dd.MM.yyyy"));
            }
            if (checkBox2.Checked)
            {
                resultString.Append("2:");
                resultString.Append(dtpMFVOBeginn2.Value.ToString("dd.MM.yyyy"));
                resultString.Append("-");
                resultString.AppendLine(dtpMFVOEnde2.Value.ToString("dd.MM.yyyy"));
            }
            if (checkBox3.Checked)
            {
                resultString.Append("3:");
                resultString.Append(dtpMFVOBeginn3.Value.ToString("dd.MM.yyyy"));
                resultString.Append("-");
                resultString.AppendLine(dtpMFVOEnde3.Value.ToString("dd.MM.yyyy"));
            }
            if (checkBox4.Checked)
            {
                resultString.Append("4:");
                resultString.Append(dtpMFVOBeginn4.Value.ToString("dd.MM.yyyy"));
                resultString.Append("-");
                resultString.AppendLine(dtpMFVOEnde4.Value.ToString("dd.MM.yyyy"));
            }
            return resultString.ToString();
        }

        private void InitFields()
        {
            // Each start and end minimum moves one day later per row, and every maximum is 364
            // days after the base date. Example: a base of 01.01.2024 gives starts of 01.01,
            // 11.03, 20.05 and 29.07 (steps of 70 days), and every end is set to its maximum of
            // 30.12.2024. The latest start, at 210 days, stays inside that range.
            if (Ausstellungsdatum != DateTime.MinValue)
            {
                dtpMFVOBeginn1.MinDate = Ausstellungsdatum;
                dtpMFVOEnde1.MinDate = Ausstellungsdatum;
                dtpMFVOBeginn2.MinDate = Ausstellungsdatum.AddDays(1);
                dtpMFVOEnde2.MinDate = Ausstellungsdatum.AddDays(1);
                dtpMFVOBeginn3.MinDate = Ausstellungsdatum.AddDays(2);
                dtpMFVOEnde3.MinDate = Ausstellungsdatum.AddDays(2);
                dtpMFVOBeginn4.MinDate = Ausstellungsdatum.AddDays(3);
                dtpMFVOEnde4.MinDate = Ausstellungsdatum.AddDays(3);
                dtpMFVOBeginn1.MaxDate = Ausstellungsdatum.AddDays(364);
                dtpMFVOEnde1.MaxDate = Ausstellungsdatum.AddDays(364);
                dtpMFVOBeginn2.MaxDate = Ausstellungsdatum.AddDays(364);
                dtpMFVOEnde2.MaxDate = Ausstellungsdatum.AddDays(364);
                dtpMFVOBeginn3.MaxDate = Ausstellungsdatum.AddDays(364);
                dtpMFVOEnde3.MaxDate = Ausstellungsdatum.AddDays(364);
                dtpMFVOBeginn4.MaxDate = Ausstellungsdatum.AddDays(364);
                dtpMFVOEnde4.MaxDate = Ausstellungsdatum.AddDays(364);
                dtpMFVOBeginn1.Value = Ausstellungsdatum;
                dtpMFVOEnde1.Value = dtpMFVOEnde1.MaxDate;
                dtpMFVOBeginn2.Value = dtpMFVOBeginn1.Value.AddDays(70);
                dtpMFVOEnde2.Value = dtpMFVOEnde2.MaxDate;
                dtpMFVOBeginn3.Value = dtpMFVOBeginn2.Value.AddDays(70);
                dtpMFVOEnde3.Value = dtpMFVOEnde3.MaxDate;
                dtpMFVOBeginn4.Value = dtpMFVOBeginn3.Value.AddDays(70);
                dtpMFVOEnde4.Value = dtpMFVOEnde4.MaxDate;
            }
         }

        /// <summary>
        /// Blank lines are dropped, so the line count equals the number of parts. Ticking boxes 3
        /// and 4 here does not run the CheckedChanged logic, because initialising is still set.
        /// </summary>
        private void ParseAndLoadData()
        {
            var lines = CompleteDataSet.Split(new[] { "\r\n" },
                                              StringSplitOptions.RemoveEmptyEntries);
            if ((lines != null)
                && (lines.Length > 0))
            {
                var actions = lines.Length;
                label1.Text = actions.ToString();
                label2.Text = actions.ToString();
                if (actions > 2)
                {
                    label3.Text = actions.ToString();
                    checkBox3.Checked = true;
                }
                if (actions > 3)
                {
                    label4.Text = actions.ToString();
                    checkBox4.Checked = true;
                }
                foreach (var line in lines)
                {
                    // The part before '-' is "n:date": its first character picks the row, and the
                    // text after the two-character prefix is the start date. Only single-digit row
                    // numbers can be read.
                    var dates = line.Split('-');
                    if (!dates.IsNullOrEmpty())
                    {
                        var start = dates[0].Substring(2);
                        var end = dates[1];
                        var index = dates[0].Substring(0, 1);
                        DateTimePicker dtp = GetControlByIndex(index, true);
                        DateTime d;
                        // A start date that does not match exactly leaves the picker at the
                        // default from InitFields; an unknown index gives a null picker and is
                        // skipped.
                        if ((dtp!=null) && DateTime.TryParseExact(start, "dd.MM.yyyy",
                                                 CultureInfo.InvariantCulture, DateTimeStyles.None,
                                                 out d))
                        {
                            dtp.Value = d;
                        }
                        if (!string.IsNullOrEmpty(end))
                        {
                            dtp = GetControlByIndex(index, false);
                            if ((dtp!=null) && DateTime.TryParseExact(end, "dd.MM.yyyy",
                                                                 CultureInfo.InvariantCulture, DateTimeStyles.None,
                                                                 out d))
                            {
                                dtp.Value = d;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks through gbFristen's children for the picker whose name matches, ignoring case.
        /// Returns null if no such name exists, e.g. for index "5".
        /// </summary>
        private DateTimePicker GetControlByIndex(string index, bool FindStartControl)
        {
            string ControlName = (FindStartControl ? "dtpMFVOBeginn" : "dtpMFVOEnde") + index;
            foreach (Control ctl in gbFristen.Controls)
            {
                if ((ctl is DateTimePicker) && 
                    (String.Compare(ctl.Name, ControlName, true)==0))
                return (DateTimePicker)ctl;
            }
            return null;
        }

        private void dtpMFVOBeginn_ValueChanged(object sender, EventArgs e)
        {
            if (initialising) return;
            DateTimePicker ctl = (DateTimePicker)sender;
            // The row number is the last character of the sender's name, e.g. "2" for
            // dtpMFVOBeginn2.
            string index = ctl.Name.Substring(ctl.Name.Length - 1, 1);
            DateTimePicker endCtl = GetControlByIndex(index, false);
            if (endCtl != null)
            {
                DateTime d = ctl.Value;
                // MaxDate is raised first when needed, because a MinDate later than MaxDate cannot
                // be set; the end picker's minimum then follows the start, up or down.
                if (d > endCtl.MaxDate)
                { endCtl.MaxDate = d; }
                endCtl.MinDate = d;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close makes ShowDialog return OK; Cancel relies on the
            // DialogResult that the designer set on btnCancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (initialising) return;
            // Part 4 depends on part 3: unticking 3 also unticks 4. The loop below then enables
            // box 4 only while box 3 is ticked.
            if (!checkBox3.Checked) checkBox4.Checked = false;
            int actions = 0;
            foreach (Control ctl in gbFristen.Controls)
            {
                if (ctl is CheckBox)
                {
                    // Finds checkBox3 by the ending of its control name.
                    if (ctl.Name.EndsWith("3"))
                    {
                        checkBox4.Enabled = ((CheckBox)ctl).Checked;
                    }
                    if (((CheckBox)ctl).Checked)
                    {
                        actions++;
                    }
                }
            }
            // The count is shown as the total on each row that can be in use. Labels 3 and 4
            // change only when that many parts exist, so a hidden row keeps its old text; e.g.
            // three ticked boxes set labels 1 to 3 to "3".
            label1.Text = actions.ToString();
            label2.Text = actions.ToString();
            if (actions > 2)
            {
                label3.Text = actions.ToString();
            }
            if (actions > 3)
            {
                label4.Text = actions.ToString();
            }
        }
        #region Disposal
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #endregion
    }
}

/*
 * Shows a patient-cluster form with a disease-level list, rows of target values, a
 * yes/no/undefined "target reached" choice and rows of prevent factors. The constructor fills
 * these from a PatientClusterContainer, keeping only entries whose valid-from date is today or
 * earlier. Any edit, whether in this control's own inputs or in a row control, raises Changed. The
 * button raises DetectPatientClusterEvent, and checking "Ja" raises TargetValuesReachedEvent
 * unless SetByPrg is set. The prevent-factor group is enabled only while "Nein" is checked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using Dorrezo.Evlerio.Security.Wrapper;

namespace Dorrezo.Evlerio.Module.Patient.EasyForms
{
    internal partial class PatientCluster : UserControl
    {
        internal PatientCluster(PatientClusterContainer cluster)
        {
            InitializeComponent();
            // With a null container nothing is loaded, and the controls keep their designer state.
            if (cluster != null)
            {
                _Cluster = cluster;
                cmbDeseaseLevel.Items.Clear();
                cmbDeseaseLevel.DataSource = _Cluster.GetDeseaseLevels();
                cmbDeseaseLevel.DisplayMember = "Name";
                cmbDeseaseLevel.ValueMember = "Code";
                // Binding a non-empty list selects its first item; resetting to -1 leaves no
                // disease level chosen until the user picks one.
                cmbDeseaseLevel.SelectedIndex = -1;

                // Clearing also drops the designer's single percent row, so the first added row
                // lands in row 0 rather than after an empty row.
                ClearAllTargetValueRows();
                foreach (var tvr in _Cluster.GetTargetValues())
                    if (tvr.DayDateValidFrom <= DateTime.Today)
                        AddTargetValueRow(tvr);

                ClearAllPreventLevelRows();
                foreach (var plv in _Cluster.GetPreventLevels())
                    if (plv.DayDateValidFrom <= DateTime.Today)
                        AddPreventLevelRow(plv);

                // These two read-only boxes are made visible only when a debugger is attached.
                this.tbCycleCheck.Text = cluster.TargetValues.CycleCheck.ToString();
                this.tbTimeRange.Text = cluster.TargetValues.TimeRange;

                if (Debugger.IsAttached)
                {
                    this.tbCycleCheck.Visible = true;
                    this.tbTimeRange.Visible = true;
                }

                // Starts disabled to match the designer default, where "Keine Angabe" is checked.
                gbPreventLevel.Enabled = false;
            }
        }

        private const int _TargetValueRowCount = 20;

        private PatientClusterContainer _Cluster;
        public event EventHandler<EventArgs> Changed;
        public event EventHandler<EventArgs> DetectPatientClusterEvent;
        public event EventHandler<EventArgs> TargetValuesReachedEvent;
        /// <summary>
        /// When true, checking "Ja" still raises Changed but does not raise
        /// TargetValuesReachedEvent.
        /// </summary>
        public bool SetByPrg { get; set; }

        /// <summary>
        /// Each call adds one absolute-height row (the control's height plus 2 pixels) and places
        /// the control in it. For example, after a clear, the first call makes RowCount 1 and uses
        /// row 0.
        /// </summary>
        internal void AddTargetValueRow(TargetValue tvr = null)
        {
            TargetValueControl curr = new TargetValueControl();
            curr.Changed += new EventHandler(TargetValueControl_Changed);

            tlpTargetValues.RowCount += 1;
            tlpTargetValues.RowStyles.Add(new RowStyle(SizeType.Absolute, curr.Height + 2));
            tlpTargetValues.Controls.Add(curr, 0, tlpTargetValues.RowCount - 1);

            // Scrolls to the bottom so the newly added row is visible.
            tlpTargetValues.AutoScrollPosition = new System.Drawing.Point(0, tlpTargetValues.VerticalScroll.Maximum);

            // Changed is hooked before Value is set, so a Changed raised by setting Value also
            // reaches this control's Changed.
            curr.Value = tvr;

        }

        internal void ClearAllTargetValueRows()
        {
            // Walks backwards so each removal does not shift the indexes still to be visited; only
            // TargetValueControl children are removed.
            for (int i = tlpTargetValues.Controls.Count - 1; i >= 0; i--)
            {
                if (tlpTargetValues.Controls[i] is TargetValueControl)
                {
                    TargetValueControl c = tlpTargetValues.Controls[i] as TargetValueControl;
                    tlpTargetValues.Controls.Remove(c);
                }
            }
            tlpTargetValues.RowCount = 0;
            tlpTargetValues.RowStyles.Clear();
        }

        /// <summary>
        /// Follows the same row-adding steps as AddTargetValueRow, but for the prevent-factor
        /// table.
        /// </summary>
        internal void AddPreventLevelRow(PreventLevel plv = null)
        {
            PreventLevelControl curr = new PreventLevelControl();
            curr.Changed += new EventHandler(PreventLevelControl_Changed);

            tlpPreventLevels.RowCount += 1;
            tlpPreventLevels.RowStyles.Add(new RowStyle(SizeType.Absolute, curr.Height + 2));
            tlpPreventLevels.Controls.Add(curr, 0, tlpPreventLevels.RowCount - 1);

            tlpPreventLevels.AutoScrollPosition = new System.Drawing.Point(0, tlpPreventLevels.VerticalScroll.Maximum);

            curr.Value = plv;

        }

        internal void ClearAllPreventLevelRows()
        {
            for (int i = tlpPreventLevels.Controls.Count - 1; i >= 0; i--)
            {
                if (tlpPreventLevels.Controls[i] is PreventLevelControl)
                {
                    PreventLevelControl c = tlpPreventLevels.Controls[i] as PreventLevelControl;
                    tlpPreventLevels.Controls.Remove(c);
                }
            }
            tlpPreventLevels.RowCount = 0;
            tlpPreventLevels.RowStyles.Clear();
        }

        /// <summary>
        /// The event is raised only when it has at least one subscriber.
        /// </summary>
        internal void DetectPatientCluster()
        {
            if (DetectPatientClusterEvent != null)
                DetectPatientClusterEvent(this, new EventArgs());
        }

        internal void TargetValuesReached()
        {
            if (TargetValuesReachedEvent != null)
                TargetValuesReachedEvent(this, new EventArgs());
        }

        #region EventHandler

        /// <summary>
        /// Raises Changed for any sender; a radio-button sender triggers nothing further.
        /// </summary>
        private void LocalControl_Changed(object sender, EventArgs e)
        {
            if (Changed != null)
                Changed(this, new EventArgs());

            if (sender is System.Windows.Forms.RadioButton)
            {
                RadioButton rb = sender as RadioButton;
                if (rb != null)
                {
                }
            }

        }

        private void cmbDeseaseLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Changed != null)
                Changed(this, new EventArgs());

        }

        /// <summary>
        /// Looks up the selected level by its Code value as a string. The tooltip gets the
        /// displayed name as its title and the level's description as its text. Nothing is set when
        /// no item is selected or the lookup returns null.
        /// </summary>
        private void cmbDeseaseLevel_MouseHover(object sender, EventArgs e)
        {
            if (cmbDeseaseLevel.SelectedIndex > -1)
            {
                DeseaseLevel dsl = _Cluster.FindDeseaseLevelBy(cmbDeseaseLevel.SelectedValue.ToString());
                if (dsl != null)
                {
                    toolTip1.ToolTipTitle = cmbDeseaseLevel.Text;
                    toolTip1.SetToolTip(cmbDeseaseLevel, dsl.Description);
                }
            }

        }

        private void dtpDocumentationDate_ValueChanged(object sender, EventArgs e)
        {
            if (Changed != null)
                Changed(this, new EventArgs());
        }

        /// <summary>
        /// A radio button raises CheckedChanged both when it is checked and when it is unchecked.
        /// For example, switching from "Ja" to "Nein" raises Changed twice, once from each handler.
        /// </summary>
        private void rbTVReachedUndefined_CheckedChanged(object sender, EventArgs e)
        {
            if (Changed != null)
                Changed(this, new EventArgs());

            if (rbTVReachedUndefined.Checked)
                gbPreventLevel.Enabled = false;
        }

        private void rbTVReachedYes_CheckedChanged(object sender, EventArgs e)
        {
            if (Changed != null)
                Changed(this, new EventArgs());

            // Acts only on the button that became checked, not on the one being unchecked.
            if (rbTVReachedYes.Checked)
            {
                gbPreventLevel.Enabled = false;
                if (!SetByPrg)
                    TargetValuesReached();
            }

        }

        private void rbTVReachedNo_CheckedChanged(object sender, EventArgs e)
        {
            if (Changed != null)
                Changed(this, new EventArgs());

            // Only this choice enables the prevent-factor group; the other two choices disable it.
            if (rbTVReachedNo.Checked)
            {
                gbPreventLevel.Enabled = true;
            }
        }

        private void TargetValueControl_Changed(object sender, EventArgs e)
        {
            if (Changed != null)
                Changed(this, new EventArgs());
        }

        private void PreventLevelControl_Changed(object sender, EventArgs e)
        {
            if (Changed != null)
                Changed(this, new EventArgs());
        }
        /// <summary>
        /// The click delegates to DetectPatientCluster, which raises DetectPatientClusterEvent.
        /// </summary>
        private void btDetectPatientCluster_Click(object sender, EventArgs e)
        {
            DetectPatientCluster();
        }
        #endregion EventHandler

    }
}

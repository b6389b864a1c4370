/*
 * Shows a modal form where the user picks the quarter in which a participation starts, can mark it
 * as a pseudo participation and, when enabled, can enter handed-over and received dates. The
 * constructor stores the caller's settings and then builds the controls from them. The accept
 * handler copies the chosen values back into the fields. The public properties expose those fields
 * once the dialog has closed with OK. QuarterWrapper supplies the text that each quarter shows in
 * the list.
 */
using System;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Dorrezo.Evlerio.Module.HausarztPlus.PatientContractManagement
{
    /// <summary>
    /// Dialog für die Aktivierung von einem HzV-Patienten
    /// </summary>
    public class ActivatePatientParticipationDialog : Form
    {
        /// <summary>
        /// Assigned only by the accept handler, so it stays null until the user confirms.
        /// </summary>
        private QuarterWrapper _SelectedQuarter;
        /// <summary>
        /// Together with _BeginQuarter, this bounds the run of past quarters offered in the combo
        /// box; GetEndDate is called on both, so neither may be null.
        /// </summary>
        private Quarter _RequestedQuarter;
        private Quarter _BeginQuarter;
        /// <summary>
        /// When true, the last quarter up to the requested one is preselected instead of the first
        /// of the four following quarters.
        /// </summary>
        private readonly bool _SuggestActualQuarter;
        private bool _PseudoParticipation;
        private readonly bool _ShowPseudoParticipation;
        private readonly bool _EditParticipation;
        /// <summary>
        /// Shows or hides both date labels and both date editors together.
        /// </summary>
        private readonly bool _VERT1181;
        /// <summary>
        /// These hold the caller's dates until accept, then the editors' contents; an empty editor
        /// turns the value into null.
        /// </summary>
        private DateTime? _HandedOver;
        private DateTime? _Received;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Panel panel2;
        private UltraButton _ubCancel;
        private UltraButton _ubAccept;
        private Label lblInfo1;
        private Label labParticipationFrom;
        private ComboBox _cbQuartal;
        private CheckBox cbPseudoParticipation;
        private Label lblReceived;
        private Label lblHandedOver;
        private UltraDateTimeEditor dtpReceived;
        private UltraDateTimeEditor dtpHandedOver;

        public ActivatePatientParticipationDialog(Quarter requestedQuarter, Quarter beginQuarter,
            bool suggestActualQuarter, bool showPseudoParticipation, bool pseudoParticipation, bool editParticipation, bool VERT1181, DateTime? handedOver, DateTime? received)
        {
            _RequestedQuarter = requestedQuarter;
            _BeginQuarter = beginQuarter;
            _SuggestActualQuarter = suggestActualQuarter;
            _ShowPseudoParticipation = showPseudoParticipation;
            _PseudoParticipation = pseudoParticipation;
            _EditParticipation = editParticipation;
            _VERT1181 = VERT1181;
            _HandedOver = handedOver;
            _Received = received;
            // Order matters: the fields above must be set and InitializeComponent must have
            // created the controls before InitializeControls reads both.
            InitializeComponent();
            InitializeControls();

            _ubAccept.Focus();
        }

        private void InitializeControls()
        {

            // Walks from the begin quarter to the requested one in three-month steps, adding one
            // entry per quarter; if the begin quarter lies after the requested one, nothing is
            // added here.
            DateTime tmpQuarter = _BeginQuarter.GetEndDate();
            while (tmpQuarter <= _RequestedQuarter.GetEndDate())
            {
                QuarterWrapper wrapper = new QuarterWrapper(tmpQuarter);
                _cbQuartal.Items.Add(wrapper);
                tmpQuarter = tmpQuarter.AddMonths(3);
            }

            // Index Count points at the first entry appended below. Example: begin equals
            // requested, so one past entry is added and Count is 1; the default index 1 selects
            // the next quarter, while suggesting gives index 0, the requested quarter. Max keeps
            // the index at 0 when no past entry exists.
            int selectedIndex = _cbQuartal.Items.Count;
            if (_SuggestActualQuarter)
            {
                selectedIndex = Math.Max(0, _cbQuartal.Items.Count - 1);
            }

            // Four further quarters follow the last one reached; SelectedIndex is set only
            // afterwards because index Count would be out of range before these are added.
            for (int i = 0; i < 4; i++)
            {
                QuarterWrapper wrapper = new QuarterWrapper(tmpQuarter);
                _cbQuartal.Items.Add(wrapper);
                tmpQuarter = tmpQuarter.AddMonths(3);
            }

            _cbQuartal.SelectedIndex = selectedIndex;

            cbPseudoParticipation.Visible = _ShowPseudoParticipation;
            cbPseudoParticipation.Checked = _PseudoParticipation;

            // Both editors start empty and only edit mode loads the caller's dates, so in
            // activation mode accepting yields null unless the user enters dates.
            dtpHandedOver.Value = null;
            dtpReceived.Value = null;

            lblHandedOver.Visible = _VERT1181;
            lblReceived.Visible = _VERT1181;
            dtpHandedOver.Visible = _VERT1181;
            dtpReceived.Visible = _VERT1181;



            // Edit mode changes the title and the accept button text and shows the stored dates.
            if (_EditParticipation)
            {
                Text = SR.ActivatePatientParticipation_ChangeContract;
                _ubAccept.Text = SR.ActivatePatientParticipation_Save;

                if (_HandedOver.HasValue)
                {
                    dtpHandedOver.DateTime = _HandedOver.Value;
                }
                if (_Received.HasValue)
                {
                    dtpReceived.DateTime = _Received.Value;
                }
            }
            else
            {
                Text = SR.ActivatePatientParticipation_ActivateContract;
                _ubAccept.Text = SR.ActivatePatientParticipation_ActivateContract;
            }
        }

        public DateTime ParticipationFrom
        {
            get
            {
                // _SelectedQuarter is assigned only in the accept handler, so this needs an OK
                // result first.
                return _SelectedQuarter.GetStartDate();
            }
        }

        public bool PseudoParticipation
        {
            get
            {
                return _PseudoParticipation;
            }
        }

        public DateTime? HandedOver
        {
            get
            {
                // Before accept, or after cancel, this returns the value passed to the
                // constructor; Received behaves the same way.
                return _HandedOver;
            }
        }

        public DateTime? Received
        {
            get
            {
                return _Received;
            }
        }

        private void _ubCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void _ubAccept_Click(object sender, EventArgs e)
        {
            // The choices are copied into the fields before OK is set, so the properties reflect
            // them once the dialog has closed.
            _SelectedQuarter = (QuarterWrapper)_cbQuartal.SelectedItem;
            _PseudoParticipation = cbPseudoParticipation.Checked;

            // Value is tested rather than DateTime because an empty editor has a null Value.
            if (dtpHandedOver.Value != null)
            {
                _HandedOver = dtpHandedOver.DateTime;
            }
            else
            {
                _HandedOver = null;
            }

            if (dtpReceived.Value != null)
            {
                _Received = dtpReceived.DateTime;
            }
            else
            {
                _Received = null;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            panel1 = new Panel();
            cbPseudoParticipation = new CheckBox();
            _cbQuartal = new ComboBox();
            labParticipationFrom = new Label();
            lblInfo1 = new Label();
            panel2 = new Panel();
            _ubCancel = new UltraButton();
            _ubAccept = new UltraButton();
            lblHandedOver = new Label();
            lblReceived = new Label();
            dtpHandedOver = new UltraDateTimeEditor();
            dtpReceived = new UltraDateTimeEditor();
            tableLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dtpHandedOver).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dtpReceived).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(panel1, 0, 0);
            tableLayoutPanel1.Controls.Add(panel2, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            tableLayoutPanel1.Size = new Size(302, 172);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            panel1.Controls.Add(dtpReceived);
            panel1.Controls.Add(dtpHandedOver);
            panel1.Controls.Add(lblReceived);
            panel1.Controls.Add(lblHandedOver);
            panel1.Controls.Add(cbPseudoParticipation);
            panel1.Controls.Add(_cbQuartal);
            panel1.Controls.Add(labParticipationFrom);
            panel1.Controls.Add(lblInfo1);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(3, 3);
            panel1.Name = "panel1";
            panel1.Size = new Size(296, 131);
            panel1.TabIndex = 1;
            // 
            // cbPseudoParticipation
            // 
            cbPseudoParticipation.AutoSize = true;
            cbPseudoParticipation.ImeMode = ImeMode.NoControl;
            cbPseudoParticipation.Location = new Point(9, 56);
            cbPseudoParticipation.Name = "cbPseudoParticipation";
            cbPseudoParticipation.Size = new Size(225, 17);
            cbPseudoParticipation.TabIndex = 22;
            cbPseudoParticipation.Text = "Behandlung in Vertretung / per Zielauftrag";
            cbPseudoParticipation.UseVisualStyleBackColor = true;
            // 
            // _cbQuartal
            // 
            _cbQuartal.DropDownStyle = ComboBoxStyle.DropDownList;
            _cbQuartal.FormattingEnabled = true;
            _cbQuartal.Location = new Point(145, 29);
            _cbQuartal.Name = "_cbQuartal";
            _cbQuartal.Size = new Size(91, 21);
            _cbQuartal.TabIndex = 0;
            // 
            // labParticipationFrom
            // 
            labParticipationFrom.AutoEllipsis = true;
            labParticipationFrom.ImeMode = ImeMode.NoControl;
            labParticipationFrom.Location = new Point(6, 32);
            labParticipationFrom.Name = "labParticipationFrom";
            labParticipationFrom.Size = new Size(133, 20);
            labParticipationFrom.TabIndex = 21;
            labParticipationFrom.Text = "Teilnahme beginnen zum:";
            // 
            // lblInfo1
            // 
            lblInfo1.Location = new Point(6, 6);
            lblInfo1.Name = "lblInfo1";
            lblInfo1.Size = new Size(281, 20);
            lblInfo1.TabIndex = 1;
            lblInfo1.Text = "Bitte geben Sie das Quartal des Teilnahmebeginns an.";
            // 
            // panel2
            // 
            panel2.Controls.Add(_ubCancel);
            panel2.Controls.Add(_ubAccept);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(3, 140);
            panel2.Name = "panel2";
            panel2.Size = new Size(296, 29);
            panel2.TabIndex = 0;
            // 
            // _ubCancel
            // 
            _ubCancel.DialogResult = DialogResult.Cancel;
            _ubCancel.Location = new Point(203, 2);
            _ubCancel.Name = "_ubCancel";
            _ubCancel.Size = new Size(75, 22);
            _ubCancel.TabIndex = 1;
            _ubCancel.Text = "Abbrechen";
            _ubCancel.Click += new EventHandler(_ubCancel_Click);
            // 
            // _ubAccept
            // 
            _ubAccept.AutoSize = true;
            _ubAccept.Location = new Point(12, 2);
            _ubAccept.Name = "_ubAccept";
            _ubAccept.Size = new Size(103, 24);
            _ubAccept.TabIndex = 0;
            _ubAccept.Text = "Vertrag aktivieren";
            _ubAccept.Click += new EventHandler(_ubAccept_Click);
            // 
            // lblHandedOver
            // 
            lblHandedOver.AutoSize = true;
            lblHandedOver.Location = new Point(6, 84);
            lblHandedOver.Name = "lblHandedOver";
            lblHandedOver.Size = new Size(75, 13);
            lblHandedOver.TabIndex = 23;
            lblHandedOver.Text = "Ausgehändigt:";
            // 
            // lblReceived
            // 
            lblReceived.AutoSize = true;
            lblReceived.Location = new Point(6, 110);
            lblReceived.Name = "lblReceived";
            lblReceived.Size = new Size(73, 13);
            lblReceived.TabIndex = 25;
            lblReceived.Text = "Eingegangen:";
            // 
            // dtpHandedOver
            // 
            dtpHandedOver.FormatString = "dd.MM.yyyy";
            dtpHandedOver.Location = new Point(145, 80);
            dtpHandedOver.Name = "dtpHandedOver";
            dtpHandedOver.Size = new Size(114, 21);
            dtpHandedOver.SpinButtonDisplayStyle = ButtonDisplayStyle.OnMouseEnter;
            dtpHandedOver.TabIndex = 27;
            // 
            // dtpReceived
            // 
            dtpReceived.FormatString = "dd.MM.yyyy";
            dtpReceived.Location = new Point(145, 106);
            dtpReceived.Name = "dtpReceived";
            dtpReceived.Size = new Size(114, 21);
            dtpReceived.SpinButtonDisplayStyle = ButtonDisplayStyle.OnMouseEnter;
            dtpReceived.TabIndex = 28;
            // 
            // ActivatePatientParticipationDialog
            // 
            AcceptButton = _ubAccept;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = _ubCancel;
            ClientSize = new Size(302, 172);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ActivatePatientParticipationDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Vertrag aktivieren";
            tableLayoutPanel1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dtpHandedOver).EndInit();
            ((System.ComponentModel.ISupportInitialize)dtpReceived).EndInit();
            ResumeLayout(false);
        }

    }

    /// <summary>
    /// Wrapper Klasse für die beo.Quartal Klasse. Um eine adäquate Darstellung in der Combobox zu gewährleisten.
    /// </summary>
    public class QuarterWrapper : Quarter
    {
        public QuarterWrapper()
        {
        }

        public QuarterWrapper(DateTime date)
            : base(date)
        {
        }

        /// <summary>
        /// Shows the quarter index, a slash and the year padded to four digits using the current
        /// culture: index 2 and year 31 give 2/0031.
        /// </summary>
        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0:D}/{1:D4}", QuarterIndex, Year);
        }
    }
}

/*
 * Asks the user for a date between caller-given bounds, shown in a picker under a prompt, and
 * exposes the choice through Date. The constructor replaces the picker's designer minimum with
 * those bounds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    /// <summary>
    /// ScheinSelectDateDialog
    /// Dialog to show a date selection
    /// </summary>
    public class ScheinSelectDateDialog : DialogBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        private System.Windows.Forms.Label _BsnrLabel;
        private System.Windows.Forms.Label _InfoLabel;
        private DateTimePicker dtpSelectedDate;

        /// <summary>
        /// Initializes a new instance of the <see cref="ScheinSelectDateDialog"/> class.
        /// </summary>
        public ScheinSelectDateDialog(DateTime minValue, DateTime maxValue)
        {
            // Must run first: it creates the picker and sets a fixed MinDate that the next two
            // lines replace.
            InitializeComponent();
            // MinDate is set before MaxDate, so if minValue is later than maxValue, setting
            // MaxDate throws ArgumentOutOfRangeException.
            dtpSelectedDate.MinDate = minValue;
            dtpSelectedDate.MaxDate = maxValue;
        }

        /// <summary>
        /// Date
        /// </summary>
        public DateTime Date
        {
            // Returns the picker's Value unchanged, including any time of day that the short
            // format hides.
            get { return dtpSelectedDate.Value; }
        }

        /// <summary>
        /// Ok button click.
        /// </summary>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            base.OnOkButtonClick(e);
        }

        /// <summary>
        /// Load
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Together with Select, this puts keyboard input on the picker as soon as the dialog
            // opens.
            dtpSelectedDate.Focus();
            dtpSelectedDate.Select();
        }

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            _BsnrLabel = new System.Windows.Forms.Label();
            _InfoLabel = new System.Windows.Forms.Label();
            dtpSelectedDate = new System.Windows.Forms.DateTimePicker();
            ContentPanel.SuspendLayout();
            SuspendLayout();
            // 
            // ContentPanel
            // 
            ContentPanel.Controls.Add(dtpSelectedDate);
            ContentPanel.Controls.Add(_InfoLabel);
            ContentPanel.Controls.Add(_BsnrLabel);
            ContentPanel.Size = new System.Drawing.Size(243, 67);
            // 
            // BtnPanel
            // 
            BtnPanel.Location = new System.Drawing.Point(0, 0);
            BtnPanel.Size = new System.Drawing.Size(81, 36);
            // 
            // _BsnrLabel
            // 
            _BsnrLabel.AutoSize = true;
            _BsnrLabel.ForeColor = System.Drawing.Color.Black;
            _BsnrLabel.Location = new System.Drawing.Point(3, 39);
            _BsnrLabel.Name = "_BsnrLabel";
            _BsnrLabel.Size = new System.Drawing.Size(41, 13);
            _BsnrLabel.TabIndex = 0;
            _BsnrLabel.Text = "Datum:";
            // 
            // _InfoLabel
            // 
            _InfoLabel.Location = new System.Drawing.Point(3, 0);
            _InfoLabel.Name = "_InfoLabel";
            _InfoLabel.Size = new System.Drawing.Size(237, 36);
            _InfoLabel.TabIndex = 4;
            _InfoLabel.Text = "Bitte wählen Sie ein Datum aus, zu dem der Schein beendet werden soll";
            // 
            // dtpSelectedDate
            // 
            dtpSelectedDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpSelectedDate.Location = new System.Drawing.Point(50, 36);
            dtpSelectedDate.MinDate = new System.DateTime(2000, 9, 12, 0, 0, 0, 0);
            dtpSelectedDate.Name = "dtpSelectedDate";
            dtpSelectedDate.Size = new System.Drawing.Size(159, 20);
            dtpSelectedDate.TabIndex = 5;
            // 
            // ScheinSelectDateDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(255, 121);
            Name = "ScheinSelectDateDialog";
            Text = "Datumsauswahl";
            ContentPanel.ResumeLayout(false);
            ContentPanel.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}

/*
 * Asks the user for a date to perform the Falltrennung and hands it back through Date. The
 * constructor limits the picker to a range that ends today. OK copies the picked value into Date,
 * and Cancel sets Date to DateTime.MinValue, so callers can tell the two outcomes apart by that
 * value.
 */
using System;
using System.ComponentModel;

using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Client.Dialogs;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    public class FalltrennungSelectDateDialog : DialogBase
    {
        #region Felder
        /// <summary>
        /// Vom Komponenten-Designer verwendet.
        /// </summary>
        private IContainer components;
        private System.Windows.Forms.Label _BsnrLabel;
        private System.Windows.Forms.Label _InfoLabel;
        private System.Windows.Forms.DateTimePicker dtpSelectedDate;
        #endregion

        #region Konstruktoren
        public FalltrennungSelectDateDialog()
        {
            this.InitializeComponent();

            // The earliest date is the day after GetStartDate for today's quarter, but never later
            // than today, and MaxDate excludes future dates. This replaces the MinDate set by the designer.
            DateTime earliestDate = new Quarter(DateTime.Today).GetStartDate().AddDays(1);
            // Example: if GetStartDate returns today, the earliest date is tomorrow, so MinDate
            // falls back to today. This keeps MinDate no later than the MaxDate set on the next
            // line.
            this.dtpSelectedDate.MinDate = earliestDate > DateTime.Today ? DateTime.Today : earliestDate;
            this.dtpSelectedDate.MaxDate = DateTime.Today;
        }
        #endregion

        #region Eigenschaften
        /// <summary>
        /// Only the OK and Cancel handlers write this property. Until one of them runs, it keeps
        /// default(DateTime), which is also DateTime.MinValue.
        /// </summary>
        public DateTime Date
        {
            get;
            set;
        }
        #endregion

        #region Methoden

        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            // The value is stored before the base handler runs, so anything the base handler
            // triggers already sees the chosen date.
            this.Date = this.dtpSelectedDate.Value;
            base.OnOkButtonClick(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Both calls put keyboard input on the picker as soon as the dialog is shown.
            this.dtpSelectedDate.Focus();
            this.dtpSelectedDate.Select();
        }

        protected override void OnCancelButtonClick(EventArgs e)
        {
            // MinValue marks a cancelled selection. The picker's own value is ignored in this
            // case.
            this.Date = DateTime.MinValue;
            base.OnCancelButtonClick(e);
        }

        #endregion

        #region Vom Designer generierter Code
        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this._BsnrLabel = new System.Windows.Forms.Label();
            this._InfoLabel = new System.Windows.Forms.Label();
            this.dtpSelectedDate = new System.Windows.Forms.DateTimePicker();
            this.ContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.dtpSelectedDate);
            this.ContentPanel.Controls.Add(this._InfoLabel);
            this.ContentPanel.Controls.Add(this._BsnrLabel);
            this.ContentPanel.Size = new System.Drawing.Size(243, 67);
            // 
            // BtnPanel
            // 
            this.BtnPanel.Location = new System.Drawing.Point(0, 0);
            this.BtnPanel.Size = new System.Drawing.Size(87, 36);
            // 
            // _BsnrLabel
            // 
            this._BsnrLabel.AutoSize = true;
            this._BsnrLabel.ForeColor = System.Drawing.Color.Black;
            this._BsnrLabel.Location = new System.Drawing.Point(3, 39);
            this._BsnrLabel.Name = "_BsnrLabel";
            this._BsnrLabel.Size = new System.Drawing.Size(41, 13);
            this._BsnrLabel.TabIndex = 0;
            this._BsnrLabel.Text = "Datum:";
            // 
            // _InfoLabel
            // 
            this._InfoLabel.Location = new System.Drawing.Point(3, 0);
            this._InfoLabel.Name = "_InfoLabel";
            this._InfoLabel.Size = new System.Drawing.Size(237, 36);
            this._InfoLabel.TabIndex = 4;
            this._InfoLabel.Text = "Bitte wählen Sie ein Datum aus, zu dem die Falltrennung durchgeführt werden soll";
            // 
            // dtpSelectedDate
            // 
            this.dtpSelectedDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpSelectedDate.Location = new System.Drawing.Point(50, 36);
            this.dtpSelectedDate.MinDate = new System.DateTime(2000, 9, 12, 0, 0, 0, 0);
            this.dtpSelectedDate.Name = "dtpSelectedDate";
            this.dtpSelectedDate.Size = new System.Drawing.Size(159, 20);
            this.dtpSelectedDate.TabIndex = 5;
            // 
            // FalltrennungSelectDateDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(255, 121);
            this.Name = "FalltrennungSelectDateDialog";
            this.Text = "Datumsauswahl";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

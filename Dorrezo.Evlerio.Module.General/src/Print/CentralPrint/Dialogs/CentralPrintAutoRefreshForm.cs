/*
 * Lets the user switch automatic refresh on or off and enter a refresh rate as a whole number. The
 * owner-and-rate constructor maps the incoming rate onto the checkbox and the rate field. The
 * checkbox handler keeps the field enabled only while the box is checked, and zeroes the field
 * when it is unchecked. The OK handler rejects a checked box with an empty or zero rate. Cancel
 * writes the incoming rate back, and ResultObject reads the field afterwards, so 0 means refresh
 * is off.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.General.Print.CentralPrint.Dialogs
{
    /// <summary>
    /// Dialog zum Einstellen der automatischen Aktualisierung in der zentralen Druckablage
    /// </summary>
    public class CentralPrintAutoRefreshForm : DialogBase
    {
        /// <summary>
        /// Rate passed to the constructor; Cancel writes it back into txtRate so that ResultObject
        /// then returns the unchanged value.
        /// </summary>
        private int _RefreshRate;

        /// <summary>
        /// Leaves _RefreshRate at 0 and the controls in their designer state.
        /// </summary>
        public CentralPrintAutoRefreshForm()
        {
            InitializeComponent();
        }

        public CentralPrintAutoRefreshForm(IWin32Window owner, int refreshRate)
            : base(owner)
        {
            this.InitializeComponent();
            _RefreshRate = refreshRate;
            // A positive rate turns refresh on; zero or a negative rate is shown as off with the
            // field at 0, e.g. -5 gives an unchecked box and 0.
            if (refreshRate > 0)
            {
                checkBox1.Checked = true;
                txtRate.Value = refreshRate;
            }
            else
            {
                checkBox1.Checked = false;
                txtRate.Value = 0;
            }
            // Setting Checked raises CheckedChanged only when the value actually changes, so the
            // enabled state is also set here directly.
            txtRate.Enabled = checkBox1.Checked;
        }

        /// <summary>
        /// On the OK button click.
        /// </summary>
        /// <param name="e">The CancelEventArgs containing the event data.</param>
        protected override void OnOkButtonClick(System.ComponentModel.CancelEventArgs e)
        {
            // The DBNull test comes first so the int cast only runs on a real value; with the box
            // checked, an empty or 0 rate shows an error and cancels closing, while an unchecked
            // box with 0 passes as refresh off.
            if (txtRate.Value.GetType().Equals(typeof(System.DBNull)) || (int)txtRate.Value == 0)
            {
                if (this.checkBox1.Checked)
                {
                    MessageDialog.ShowError(this, SR.AutorefreshNoSet);
                    e.Cancel = true;
                }
            }
            base.OnOkButtonClick(e);
        }

        /// <summary>
        /// Called when [cancel button click].
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected override void OnCancelButtonClick(EventArgs e)
        {
            // Restoring the original rate before the base handling means that ResultObject on a
            // cancelled dialog yields the original rate, not the edited one.
            txtRate.Value = _RefreshRate;
            base.OnCancelButtonClick(e);
            this.Close();
        }

        /// <summary>
        /// Gibt den Refreshwert zurück
        /// </summary>
        /// <returns></returns>
        internal int ResultObject()
        {
            // An empty field counts as 0, the same value that stands for refresh off.
            if (txtRate.Value.GetType().Equals(typeof(System.DBNull)))
            {
                return 0;
            }
            else
            {
                return (int)txtRate.Value;
            }
        }

        #region Events

        /// <summary>
        /// Handles the CheckedChanged event of the CheckBox1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CheckBox1CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking clears the rate so that ResultObject reports 0; checking the box again
            // leaves the field at 0 until the user enters a value, which OK then requires.
            if (!checkBox1.Checked)
            {
                txtRate.Value = 0;
            }
            txtRate.Enabled = checkBox1.Checked;
        }

        #endregion

        #region nicht bearbeiten 

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CentralPrintAutoRefreshForm));
            this._gbAutoRefresh = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtRate = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gbAutoRefresh)).BeginInit();
            this._gbAutoRefresh.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this._gbAutoRefresh);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // _gbAutoRefresh
            // 
            this._gbAutoRefresh.Controls.Add(this.txtRate);
            this._gbAutoRefresh.Controls.Add(this.ultraLabel2);
            this._gbAutoRefresh.Controls.Add(this.ultraLabel1);
            this._gbAutoRefresh.Controls.Add(this.checkBox1);
            resources.ApplyResources(this._gbAutoRefresh, "_gbAutoRefresh");
            this._gbAutoRefresh.Name = "_gbAutoRefresh";
            // 
            // txtRate
            // 
            this.txtRate.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Int32;
            this.txtRate.InputMask = "nnn";
            resources.ApplyResources(this.txtRate, "txtRate");
            this.txtRate.Name = "txtRate";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.CheckBox1CheckedChanged);
            // 
            // CentralPrintAutoRefreshForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CentralPrintAutoRefreshForm";
            this.ContentPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._gbAutoRefresh)).EndInit();
            this._gbAutoRefresh.ResumeLayout(false);
            this._gbAutoRefresh.PerformLayout();
            this.ResumeLayout(false);
        }
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox _gbAutoRefresh;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private CheckBox checkBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtRate;
        #endregion

    }
}

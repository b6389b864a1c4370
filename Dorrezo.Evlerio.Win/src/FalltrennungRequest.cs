/*
 * Shows a modal two-button dialog and reports which button closed it. The static Show creates the
 * form, attaches both click handlers, blocks in ShowDialog, and then maps _ClickResult to Changes
 * or Correction; each handler records its choice and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Win
{
    public class FalltrennungRequest : System.Windows.Forms.Form
    {
        private FalltrennungResponse _ClickResult = FalltrennungResponse.Correction;

        private FalltrennungRequest()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This blocks until the dialog closes. Closing it without a button leaves _ClickResult at
        /// its default, and anything other than Changes is reported as Correction.
        /// </summary>
        public static FalltrennungResponse Show(IWin32Window owner)
        {
            using (FalltrennungRequest request = new FalltrennungRequest())
            {
                // The handlers are wired here, not in InitializeComponent, so the buttons only react
                // when the form is opened through Show.
                request.btn_Change.Click += new EventHandler(request.Btn_Change_Click);
                request.btn_Correction.Click += new EventHandler(request.Btn_Correction_Click);
                // The DialogResult returned here is ignored, so the outcome comes only from
                // _ClickResult.
                request.ShowDialog(owner);
                return request._ClickResult == FalltrennungResponse.Changes ? FalltrennungResponse.Changes : FalltrennungResponse.Correction;
            }

        }

        private void Btn_Correction_Click(object sender, EventArgs e)
        {
            _ClickResult = FalltrennungResponse.Correction;
            // Close ends the modal loop in ShowDialog, so Show returns with the value just stored.
            Close();
        }

        private void Btn_Change_Click(object sender, EventArgs e)
        {
            _ClickResult = FalltrennungResponse.Changes;
            Close();
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Label l_Request;
        private Button btn_Change;
        private Button btn_Correction;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Text, sizes and positions come from the form's resource file through ApplyResources, so
        /// they cannot be seen in this method.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FalltrennungRequest));
            this.l_Request = new System.Windows.Forms.Label();
            this.btn_Change = new System.Windows.Forms.Button();
            this.btn_Correction = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // l_Request
            // 
            resources.ApplyResources(this.l_Request, "l_Request");
            this.l_Request.Name = "l_Request";
            // 
            // btn_Change
            // 
            this.btn_Change.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btn_Change, "btn_Change");
            this.btn_Change.Name = "btn_Change";
            this.btn_Change.UseVisualStyleBackColor = true;
            // 
            // btn_Correction
            // 
            this.btn_Correction.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btn_Correction, "btn_Correction");
            this.btn_Correction.Name = "btn_Correction";
            this.btn_Correction.UseVisualStyleBackColor = true;
            // 
            // FalltrennungRequest
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(194, 217, 247);
            this.Controls.Add(this.btn_Correction);
            this.Controls.Add(this.btn_Change);
            this.Controls.Add(this.l_Request);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FalltrennungRequest";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

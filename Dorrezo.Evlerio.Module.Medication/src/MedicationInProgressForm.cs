/*
 * Shows a borderless progress window whose animation plays from a temporary file. On load, the
 * embedded resource bytes SR.MedInProgress are written to a new temp file and handed to the
 * animation control. On close, the animation is stopped, detached from that file, and the file is
 * deleted.
 */
using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Medication
{
    public class MedicationInProgressForm : Form
    {
        #region private members

        private string _TempFileName;

        #endregion private members

        public MedicationInProgressForm()
        {
            InitializeComponent();
            Icon = Dorrezo.Evlerio.Client.AppRuntime.ContentManager.ApplicationIcon;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Returning here in the designer means opening the form there creates no temp file.
            if (this.DesignMode)
                return;

            _TempFileName = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllBytes(_TempFileName, SR.MedInProgress);

            // AutoPlay is set to true in InitializeComponent, so assigning the file name is enough
            // to start playback.
            this.animationControl1.FileName = _TempFileName;
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // Stopping and clearing the file name come before the delete so the control no longer
            // uses the file. Any failure is only traced, so closing the form does not throw.
            try
            {
                this.animationControl1.Stop();
                this.animationControl1.FileName = string.Empty;
                System.IO.File.Delete(_TempFileName);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MedicationInProgressForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.animationControl1 = new Infragistics.Win.Misc.CommonControls.AnimationControl();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // panel1
            //
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.animationControl1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            //
            // label1
            //
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            //
            // animationControl1
            //
            this.animationControl1.AutoPlay = true;
            this.animationControl1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.animationControl1, "animationControl1");
            this.animationControl1.Name = "animationControl1";
            //
            // RebatesInProgressForm
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "RebatesInProgressForm";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region fields and constants

        /// <summary>Specifies the required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.Misc.CommonControls.AnimationControl animationControl1;
        #endregion
    }
}

namespace Dorrezo.Evlerio.Module.Lab
{
    partial class ProgressDialog 
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressDialog));
            this._PbImportStatus = new System.Windows.Forms.ProgressBar();
            this.button1 = new System.Windows.Forms.Button();
            this._LblCurrentPatient = new System.Windows.Forms.Label();
            this._TmUpdateUi = new System.Windows.Forms.Timer(this.components);
            this._LblCaption = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _PbImportStatus
            // 
            resources.ApplyResources(this._PbImportStatus, "_PbImportStatus");
            this._PbImportStatus.Name = "_PbImportStatus";
            this._PbImportStatus.Step = 1;
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // _LblCurrentPatient
            // 
            resources.ApplyResources(this._LblCurrentPatient, "_LblCurrentPatient");
            this._LblCurrentPatient.Name = "_LblCurrentPatient";
            // 
            // _TmUpdateUi
            // 
            this._TmUpdateUi.Interval = 300;
            this._TmUpdateUi.Tick += new System.EventHandler(this._TmUpdateUi_Tick);
            // 
            // _LblCaption
            // 
            resources.ApplyResources(this._LblCaption, "_LblCaption");
            this._LblCaption.Name = "_LblCaption";
            // 
            // ProgressDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._LblCaption);
            this.Controls.Add(this._LblCurrentPatient);
            this.Controls.Add(this.button1);
            this.Controls.Add(this._PbImportStatus);
            this.Name = "ProgressDialog";
            this.Load += new System.EventHandler(this.ProgressDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar _PbImportStatus;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label _LblCurrentPatient;
        private System.Windows.Forms.Timer _TmUpdateUi;
        private System.Windows.Forms.Label _LblCaption;
    }
}

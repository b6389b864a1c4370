namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.ImportPrinterProfiles
{
    partial class PrinterProfileImportView
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel Selection;
        private System.Windows.Forms.Panel Commands;
        private System.Windows.Forms.Button _BtnCancel;
        private System.Windows.Forms.Button _btnReverse;
        private System.Windows.Forms.Button _btnForward;
        private System.Windows.Forms.Button _btnFinish;
        private System.Windows.Forms.Button _btnNextProfil;
        private System.Windows.Forms.Button _btnClose;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label _lblTitile;
        private System.Windows.Forms.Panel _pnlRight;
        private System.Windows.Forms.Panel _pnlLeft;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrinterProfileImportView));
            this.Selection = new System.Windows.Forms.Panel();
            this.Commands = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this._btnClose = new System.Windows.Forms.Button();
            this._btnNextProfil = new System.Windows.Forms.Button();
            this._btnForward = new System.Windows.Forms.Button();
            this._btnFinish = new System.Windows.Forms.Button();
            this._btnReverse = new System.Windows.Forms.Button();
            this._BtnCancel = new System.Windows.Forms.Button();
            this._lblTitile = new System.Windows.Forms.Label();
            this._pnlRight = new System.Windows.Forms.Panel();
            this._pnlLeft = new System.Windows.Forms.Panel();
            this.Commands.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Selection
            // 
            resources.ApplyResources(this.Selection, "Selection");
            this.Selection.Name = "Selection";
            // 
            // Commands
            // 
            this.Commands.Controls.Add(this.panel1);
            resources.ApplyResources(this.Commands, "Commands");
            this.Commands.Name = "Commands";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this._btnClose);
            this.panel1.Controls.Add(this._btnNextProfil);
            this.panel1.Controls.Add(this._btnForward);
            this.panel1.Controls.Add(this._btnFinish);
            this.panel1.Controls.Add(this._btnReverse);
            this.panel1.Controls.Add(this._BtnCancel);
            this.panel1.Name = "panel1";
            // 
            // _btnClose
            // 
            resources.ApplyResources(this._btnClose, "_btnClose");
            this._btnClose.Name = "_btnClose";
            this._btnClose.UseVisualStyleBackColor = true;
            this._btnClose.Click += new System.EventHandler(this._btnClose_Click);
            // 
            // _btnNextProfil
            // 
            resources.ApplyResources(this._btnNextProfil, "_btnNextProfil");
            this._btnNextProfil.Name = "_btnNextProfil";
            this._btnNextProfil.UseVisualStyleBackColor = true;
            this._btnNextProfil.Click += new System.EventHandler(this._btnNextProfil_Click);
            // 
            // _btnForward
            // 
            resources.ApplyResources(this._btnForward, "_btnForward");
            this._btnForward.Name = "_btnForward";
            this._btnForward.UseVisualStyleBackColor = true;
            this._btnForward.Click += new System.EventHandler(this._btnForward_Click);
            // 
            // _btnFinish
            // 
            resources.ApplyResources(this._btnFinish, "_btnFinish");
            this._btnFinish.Name = "_btnFinish";
            this._btnFinish.UseVisualStyleBackColor = true;
            this._btnFinish.Click += new System.EventHandler(this._btnFinish_Click);
            // 
            // _btnReverse
            // 
            resources.ApplyResources(this._btnReverse, "_btnReverse");
            this._btnReverse.Name = "_btnReverse";
            this._btnReverse.UseVisualStyleBackColor = true;
            this._btnReverse.Click += new System.EventHandler(this._btnReverse_Click);
            // 
            // _BtnCancel
            // 
            resources.ApplyResources(this._BtnCancel, "_BtnCancel");
            this._BtnCancel.Name = "_BtnCancel";
            this._BtnCancel.UseVisualStyleBackColor = true;
            this._BtnCancel.Click += new System.EventHandler(this._BtnCancel_Click);
            // 
            // _lblTitile
            // 
            resources.ApplyResources(this._lblTitile, "_lblTitile");
            this._lblTitile.Name = "_lblTitile";
            // 
            // _pnlRight
            // 
            resources.ApplyResources(this._pnlRight, "_pnlRight");
            this._pnlRight.Name = "_pnlRight";
            // 
            // _pnlLeft
            // 
            resources.ApplyResources(this._pnlLeft, "_pnlLeft");
            this._pnlLeft.Name = "_pnlLeft";
            // 
            // PrinterProfileImportView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Selection);
            this.Controls.Add(this._lblTitile);
            this.Controls.Add(this.Commands);
            this.Controls.Add(this._pnlLeft);
            this.Controls.Add(this._pnlRight);
            this.Name = "PrinterProfileImportView";
            this.ShowIcon = false;
            this.Commands.ResumeLayout(false);
            this.Commands.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

namespace SOLVORO.DBAdmin
{
    partial class frmUpdate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpdate));
            this.ctlUpdate1 = new SOLVORO.DBAdmin.Controls.ctlUpdate();
            this.SuspendLayout();
            // 
            // ctlUpdate1
            //
            this.ctlUpdate1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlUpdate1.Location = new System.Drawing.Point(0, 0);
            this.ctlUpdate1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ctlUpdate1.Name = "ctlUpdate1";
            this.ctlUpdate1.ShowStartButton = false;
            this.ctlUpdate1.Size = new System.Drawing.Size(818, 486);
            this.ctlUpdate1.TabIndex = 1;
            this.ctlUpdate1.ImportFinished += new SOLVORO.DBAdmin.Controls.FinishedEventHandler(ctlUpdate1_ImportFinished);
            this.ctlUpdate1.InitFinished += new SOLVORO.DBAdmin.Controls.FinishedEventHandler(ctlUpdate1_InitFinished);
            // 
            // frmUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(818, 486);
            this.Controls.Add(this.ctlUpdate1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(603, 493);
            this.Name = "frmUpdate";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datenbankupdate - DBAdmin";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUpdate_FormClosing);
            this.Load += new System.EventHandler(this.frmUpdate_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.ctlUpdate ctlUpdate1;
    }
}

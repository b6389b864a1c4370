using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.UserManagement.Controls
{
	public partial class ActivateAKRControl
	{
		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private IContainer components;

		/// <summary> 
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbAKR = new System.Windows.Forms.GroupBox();
			this.pbReset = new System.Windows.Forms.ProgressBar();
			this.lblProgress = new System.Windows.Forms.Label();
			this.btnDeactivate = new System.Windows.Forms.Button();
			this.btnActivate = new System.Windows.Forms.Button();
			this.lblStatus = new System.Windows.Forms.Label();
			this.chkMakeNewDiagsAcctable = new System.Windows.Forms.CheckBox();
			this.gbAKR.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbAKR
			// 
			this.gbAKR.Controls.Add(this.pbReset);
			this.gbAKR.Controls.Add(this.lblProgress);
			this.gbAKR.Controls.Add(this.btnDeactivate);
			this.gbAKR.Controls.Add(this.btnActivate);
			this.gbAKR.Controls.Add(this.lblStatus);
			this.gbAKR.Controls.Add(this.chkMakeNewDiagsAcctable);
			this.gbAKR.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbAKR.Enabled = false;
			this.gbAKR.Location = new System.Drawing.Point(0, 0);
			this.gbAKR.Name = "gbAKR";
			this.gbAKR.Size = new System.Drawing.Size(391, 155);
			this.gbAKR.TabIndex = 18;
			this.gbAKR.TabStop = false;
			this.gbAKR.Text = "Ambulante Kodierrichtlinien (AKR)";
			// 
			// pbReset
			// 
			this.pbReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
			this.pbReset.Location = new System.Drawing.Point(235, 122);
			this.pbReset.Name = "pbReset";
			this.pbReset.Size = new System.Drawing.Size(133, 15);
			this.pbReset.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.pbReset.TabIndex = 6;
			this.pbReset.Visible = false;
			// 
			// lblProgress
			// 
			this.lblProgress.AutoSize = true;
			this.lblProgress.Location = new System.Drawing.Point(20, 122);
			this.lblProgress.Name = "lblProgress";
			this.lblProgress.Size = new System.Drawing.Size(201, 13);
			this.lblProgress.TabIndex = 5;
			this.lblProgress.Text = "Dauerdiagnosen werden zurückgesetzt...";
			this.lblProgress.Visible = false;
			// 
			// btnDeactivate
			// 
			this.btnDeactivate.Enabled = false;
			this.btnDeactivate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDeactivate.Location = new System.Drawing.Point(293, 37);
			this.btnDeactivate.Name = "btnDeactivate";
			this.btnDeactivate.Size = new System.Drawing.Size(75, 23);
			this.btnDeactivate.TabIndex = 4;
			this.btnDeactivate.Text = "Deaktivieren";
			this.btnDeactivate.UseVisualStyleBackColor = true;
			this.btnDeactivate.Click += new System.EventHandler(this.btnDeactivate_Click);
			// 
			// btnActivate
			// 
			this.btnActivate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnActivate.Location = new System.Drawing.Point(201, 37);
			this.btnActivate.Name = "btnActivate";
			this.btnActivate.Size = new System.Drawing.Size(75, 23);
			this.btnActivate.TabIndex = 3;
			this.btnActivate.Text = "Aktivieren";
			this.btnActivate.UseVisualStyleBackColor = true;
			this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
			// 
			// lblStatus
			// 
			this.lblStatus.Image = global::Dorrezo.Evlerio.Module.UserManagement.SR.ExclamationMarkBig;
			this.lblStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblStatus.Location = new System.Drawing.Point(16, 37);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(149, 20);
			this.lblStatus.TabIndex = 2;
			this.lblStatus.Text = "AKR sind NICHT aktiv";
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkMakeNewDiagsAcctable
			// 
			this.chkMakeNewDiagsAcctable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
			this.chkMakeNewDiagsAcctable.Checked = true;
			this.chkMakeNewDiagsAcctable.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkMakeNewDiagsAcctable.Enabled = false;
			this.chkMakeNewDiagsAcctable.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkMakeNewDiagsAcctable.Location = new System.Drawing.Point(19, 63);
			this.chkMakeNewDiagsAcctable.Name = "chkMakeNewDiagsAcctable";
			this.chkMakeNewDiagsAcctable.Size = new System.Drawing.Size(349, 53);
			this.chkMakeNewDiagsAcctable.TabIndex = 1;
			this.chkMakeNewDiagsAcctable.Text = "Im Quartal neu vergebene Akut- und Dauerdiagnosen automatisch als behandlungsrele" +
    "vant kennzeichnen";
			this.chkMakeNewDiagsAcctable.UseVisualStyleBackColor = true;
			this.chkMakeNewDiagsAcctable.Click += new System.EventHandler(this.chkMakeNewDiagsAcctable_Click);
			// 
			// ActivateAKRControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.gbAKR);
			this.Name = "ActivateAKRControl";
			this.Size = new System.Drawing.Size(391, 155);
			this.gbAKR.ResumeLayout(false);
			this.gbAKR.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox gbAKR;
		private System.Windows.Forms.CheckBox chkMakeNewDiagsAcctable;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Button btnActivate;
		private System.Windows.Forms.Button btnDeactivate;
		private System.Windows.Forms.ProgressBar pbReset;
		private System.Windows.Forms.Label lblProgress;

		#endregion
	}
}

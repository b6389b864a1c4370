namespace Dorrezo.Evlerio.CmdLTran.UserInterface
{
	partial class CmdLineParameterView
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose (bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent ()
		{
            this._lblInputPath = new System.Windows.Forms.Label();
            this._tbInputPath = new System.Windows.Forms.TextBox();
            this._btInputPath = new System.Windows.Forms.Button();
            this._lblOutputPath = new System.Windows.Forms.Label();
            this._tbOutputPath = new System.Windows.Forms.TextBox();
            this._btOutputPath = new System.Windows.Forms.Button();
            this._lblStart = new System.Windows.Forms.Label();
            this._tbStart = new System.Windows.Forms.TextBox();
            this._btStart = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _lblInputPath
            // 
            this._lblInputPath.AutoSize = true;
            this._lblInputPath.Location = new System.Drawing.Point(12, 19);
            this._lblInputPath.Name = "_lblInputPath";
            this._lblInputPath.Text = "GDT-Eingabedatei:";
            // 
            // _tbInputPath
            // 
            this._tbInputPath.Location = new System.Drawing.Point(150, 16);
            this._tbInputPath.Name = "_tbInputPath";
            this._tbInputPath.Size = new System.Drawing.Size(310, 20);
            this._tbInputPath.TabIndex = 0;
            // 
            // _btInputPath
            // 
            this._btInputPath.Location = new System.Drawing.Point(466, 14);
            this._btInputPath.Name = "_btInputPath";
            this._btInputPath.Size = new System.Drawing.Size(30, 23);
            this._btInputPath.TabIndex = 1;
            this._btInputPath.Text = "...";
            this._btInputPath.UseVisualStyleBackColor = true;
            this._btInputPath.Click += new System.EventHandler(this._btInputPath_Click);
            // 
            // _lblOutputPath
            // 
            this._lblOutputPath.AutoSize = true;
            this._lblOutputPath.Location = new System.Drawing.Point(12, 51);
            this._lblOutputPath.Name = "_lblOutputPath";
            this._lblOutputPath.Text = "GDT-Ausgabedatei:";
            // 
            // _tbOutputPath
            // 
            this._tbOutputPath.Location = new System.Drawing.Point(150, 48);
            this._tbOutputPath.Name = "_tbOutputPath";
            this._tbOutputPath.Size = new System.Drawing.Size(310, 20);
            this._tbOutputPath.TabIndex = 2;
            // 
            // _btOutputPath
            // 
            this._btOutputPath.Location = new System.Drawing.Point(466, 46);
            this._btOutputPath.Name = "_btOutputPath";
            this._btOutputPath.Size = new System.Drawing.Size(30, 23);
            this._btOutputPath.TabIndex = 3;
            this._btOutputPath.Text = "...";
            this._btOutputPath.UseVisualStyleBackColor = true;
            this._btOutputPath.Click += new System.EventHandler(this._btOutputPath_Click);
            // 
            // _lblStart
            // 
            this._lblStart.AutoSize = true;
            this._lblStart.Location = new System.Drawing.Point(12, 83);
            this._lblStart.Name = "_lblStart";
            this._lblStart.Text = "Zu startendes Programm:";
            // 
            // _tbStart
            // 
            this._tbStart.Location = new System.Drawing.Point(150, 80);
            this._tbStart.Name = "_tbStart";
            this._tbStart.Size = new System.Drawing.Size(310, 20);
            this._tbStart.TabIndex = 4;
            // 
            // _btStart
            // 
            this._btStart.Location = new System.Drawing.Point(466, 78);
            this._btStart.Name = "_btStart";
            this._btStart.Size = new System.Drawing.Size(30, 23);
            this._btStart.TabIndex = 5;
            this._btStart.Text = "...";
            this._btStart.UseVisualStyleBackColor = true;
            this._btStart.Click += new System.EventHandler(this._btStart_Click);
            // 
            // CmdLineParameterView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._lblInputPath);
            this.Controls.Add(this._tbInputPath);
            this.Controls.Add(this._btInputPath);
            this.Controls.Add(this._lblOutputPath);
            this.Controls.Add(this._tbOutputPath);
            this.Controls.Add(this._btOutputPath);
            this.Controls.Add(this._lblStart);
            this.Controls.Add(this._tbStart);
            this.Controls.Add(this._btStart);
            this.Name = "CmdLineParameterView";
            this.Size = new System.Drawing.Size(611, 299);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private System.Windows.Forms.Label _lblInputPath;
        private System.Windows.Forms.TextBox _tbInputPath;
        private System.Windows.Forms.Button _btInputPath;
        private System.Windows.Forms.Label _lblOutputPath;
        private System.Windows.Forms.TextBox _tbOutputPath;
        private System.Windows.Forms.Button _btOutputPath;
        private System.Windows.Forms.Label _lblStart;
        private System.Windows.Forms.TextBox _tbStart;
        private System.Windows.Forms.Button _btStart;
    }
}

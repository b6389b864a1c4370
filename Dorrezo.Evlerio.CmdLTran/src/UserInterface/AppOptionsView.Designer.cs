namespace Dorrezo.Evlerio.CmdLTran.UserInterface
{
	partial class AppOptionsView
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
            this._lblProtocolStackSize = new System.Windows.Forms.Label();
            this._nudProtocolStackSize = new System.Windows.Forms.NumericUpDown();
            this._lblFindWndRetryCount = new System.Windows.Forms.Label();
            this._nudFindWndRetryCount = new System.Windows.Forms.NumericUpDown();
            this._lblFindWndRetryWaitTime = new System.Windows.Forms.Label();
            this._nudFindWndRetryWaitTime = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this._nudProtocolStackSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudFindWndRetryCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudFindWndRetryWaitTime)).BeginInit();
            this.SuspendLayout();
            // 
            // _lblProtocolStackSize
            // 
            this._lblProtocolStackSize.AutoSize = true;
            this._lblProtocolStackSize.Location = new System.Drawing.Point(12, 18);
            this._lblProtocolStackSize.Name = "_lblProtocolStackSize";
            this._lblProtocolStackSize.Text = "Maximale Anzahl der Protokolleinträge:";
            // 
            // _nudProtocolStackSize
            // 
            this._nudProtocolStackSize.Location = new System.Drawing.Point(300, 16);
            this._nudProtocolStackSize.Name = "_nudProtocolStackSize";
            this._nudProtocolStackSize.Size = new System.Drawing.Size(80, 20);
            this._nudProtocolStackSize.TabIndex = 0;
            // 
            // _lblFindWndRetryCount
            // 
            this._lblFindWndRetryCount.AutoSize = true;
            this._lblFindWndRetryCount.Location = new System.Drawing.Point(12, 50);
            this._lblFindWndRetryCount.Name = "_lblFindWndRetryCount";
            this._lblFindWndRetryCount.Text = "Versuche, das Zielprogramm zu finden:";
            // 
            // _nudFindWndRetryCount
            // 
            this._nudFindWndRetryCount.Location = new System.Drawing.Point(300, 48);
            this._nudFindWndRetryCount.Name = "_nudFindWndRetryCount";
            this._nudFindWndRetryCount.Size = new System.Drawing.Size(80, 20);
            this._nudFindWndRetryCount.TabIndex = 1;
            // 
            // _lblFindWndRetryWaitTime
            // 
            this._lblFindWndRetryWaitTime.AutoSize = true;
            this._lblFindWndRetryWaitTime.Location = new System.Drawing.Point(12, 82);
            this._lblFindWndRetryWaitTime.Name = "_lblFindWndRetryWaitTime";
            this._lblFindWndRetryWaitTime.Text = "Wartezeit zwischen den Versuchen (ms):";
            // 
            // _nudFindWndRetryWaitTime
            // 
            this._nudFindWndRetryWaitTime.Location = new System.Drawing.Point(300, 80);
            this._nudFindWndRetryWaitTime.Name = "_nudFindWndRetryWaitTime";
            this._nudFindWndRetryWaitTime.Size = new System.Drawing.Size(80, 20);
            this._nudFindWndRetryWaitTime.TabIndex = 2;
            // 
            // AppOptionsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._lblProtocolStackSize);
            this.Controls.Add(this._nudProtocolStackSize);
            this.Controls.Add(this._lblFindWndRetryCount);
            this.Controls.Add(this._nudFindWndRetryCount);
            this.Controls.Add(this._lblFindWndRetryWaitTime);
            this.Controls.Add(this._nudFindWndRetryWaitTime);
            this.Name = "AppOptionsView";
            this.Size = new System.Drawing.Size(621, 305);
            ((System.ComponentModel.ISupportInitialize)(this._nudProtocolStackSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudFindWndRetryCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nudFindWndRetryWaitTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private System.Windows.Forms.Label _lblProtocolStackSize;
        private System.Windows.Forms.NumericUpDown _nudProtocolStackSize;
        private System.Windows.Forms.Label _lblFindWndRetryCount;
        private System.Windows.Forms.NumericUpDown _nudFindWndRetryCount;
        private System.Windows.Forms.Label _lblFindWndRetryWaitTime;
        private System.Windows.Forms.NumericUpDown _nudFindWndRetryWaitTime;
    }
}

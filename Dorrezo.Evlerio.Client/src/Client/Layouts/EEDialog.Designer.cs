namespace Dorrezo.Evlerio.Client.Layouts
{
	partial class EEDialog
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this._Browser = new System.Windows.Forms.WebBrowser();
			this._Close = new System.Windows.Forms.Button();
			this._Head = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this._Head)).BeginInit();
			this.SuspendLayout();
			// 
			// _Browser
			// 
			this._Browser.AllowNavigation = false;
			this._Browser.AllowWebBrowserDrop = false;
			this._Browser.Location = new System.Drawing.Point(10, 89);
			this._Browser.MinimumSize = new System.Drawing.Size(20, 20);
			this._Browser.Name = "_Browser";
			this._Browser.ScrollBarsEnabled = false;
			this._Browser.Size = new System.Drawing.Size(450, 360);
			this._Browser.TabIndex = 0;
			this._Browser.WebBrowserShortcutsEnabled = false;
			// 
			// _Close
			// 
			this._Close.Location = new System.Drawing.Point(385, 455);
			this._Close.Name = "_Close";
			this._Close.Size = new System.Drawing.Size(75, 23);
			this._Close.TabIndex = 1;
			this._Close.Text = "Schließen";
			this._Close.UseVisualStyleBackColor = true;
			this._Close.Click += new System.EventHandler(this._Close_Click);
			// 
			// _Head
			// 
			this._Head.Image = global::Dorrezo.Evlerio.Client.SR.phongHead;
			this._Head.Location = new System.Drawing.Point(10, 14);
			this._Head.Name = "_Head";
			this._Head.Size = new System.Drawing.Size(450, 75);
			this._Head.TabIndex = 2;
			this._Head.TabStop = false;
			// 
			// EEDialog
			// 
			this.AcceptButton = this._Close;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(470, 488);
			this.ControlBox = false;
			this.Controls.Add(this._Head);
			this.Controls.Add(this._Close);
			this.Controls.Add(this._Browser);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "EEDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "EEDialog";
			((System.ComponentModel.ISupportInitialize)(this._Head)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.WebBrowser _Browser;
		private System.Windows.Forms.Button _Close;
		private System.Windows.Forms.PictureBox _Head;
	}
}

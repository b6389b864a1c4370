namespace Dorrezo.Evlerio.Module.ScheinManagement
{
	partial class DeferIvScheinDialog
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private global::System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::Dorrezo.Evlerio.Module.ScheinManagement.DeferIvScheinDialog));
			this.tbAdviceText = new global::System.Windows.Forms.TextBox();
			this.labelQuarter = new global::System.Windows.Forms.Label();
			this.tbQuarter = new global::System.Windows.Forms.TextBox();
			this.pictureBox1 = new global::System.Windows.Forms.PictureBox();
			this.ContentPanel.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// ContentPanel
			// 
			this.ContentPanel.Controls.Add(this.pictureBox1);
			this.ContentPanel.Controls.Add(this.tbQuarter);
			this.ContentPanel.Controls.Add(this.labelQuarter);
			this.ContentPanel.Controls.Add(this.tbAdviceText);
			this.ContentPanel.Size = new global::System.Drawing.Size(371, 133);
			// 
			// BtnPanel
			// 
			this.BtnPanel.Size = new global::System.Drawing.Size(227, 36);
			// 
			// tbAdviceText
			// 
			this.tbAdviceText.AcceptsReturn = true;
			this.tbAdviceText.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			this.tbAdviceText.Location = new global::System.Drawing.Point(68, 2);
			this.tbAdviceText.Multiline = true;
			this.tbAdviceText.Name = "tbAdviceText";
			this.tbAdviceText.ReadOnly = true;
			this.tbAdviceText.Size = new global::System.Drawing.Size(300, 99);
			this.tbAdviceText.TabIndex = 0;
			this.tbAdviceText.Text = resources.GetString("tbAdviceText.Text");
			// 
			// labelQuarter
			// 
			this.labelQuarter.AutoSize = true;
			this.labelQuarter.Location = new global::System.Drawing.Point(65, 104);
			this.labelQuarter.Name = "labelQuarter";
			this.labelQuarter.Size = new global::System.Drawing.Size(44, 13);
			this.labelQuarter.TabIndex = 1;
			this.labelQuarter.Text = "Quartal:";
			// 
			// tbQuarter
			// 
			this.tbQuarter.Location = new global::System.Drawing.Point(115, 101);
			this.tbQuarter.Name = "tbQuarter";
			this.tbQuarter.ReadOnly = true;
			this.tbQuarter.Size = new global::System.Drawing.Size(54, 20);
			this.tbQuarter.TabIndex = 2;
			this.tbQuarter.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new global::System.Drawing.Point(12, 9);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new global::System.Drawing.Size(35, 35);
			this.pictureBox1.TabIndex = 3;
			this.pictureBox1.TabStop = false;
			// 
			// DeferIvScheinDialog
			// 
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new global::System.Drawing.Size(395, 181);
			this.Name = "DeferIvScheinDialog";
			this.Text = "Information HÄVG-Schein zurückstellen";
			this.ContentPanel.ResumeLayout(false);
			this.ContentPanel.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private global::System.Windows.Forms.TextBox tbAdviceText;
		private global::System.Windows.Forms.Label labelQuarter;
		private global::System.Windows.Forms.TextBox tbQuarter;
		private global::System.Windows.Forms.PictureBox pictureBox1;
	}
}

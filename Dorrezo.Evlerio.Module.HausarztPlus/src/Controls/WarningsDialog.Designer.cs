using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Controls {
	partial class WarningsDialog {
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose ( bool disposing ) {
			if ( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent () {
			this._PictureBoxQuestion = new System.Windows.Forms.PictureBox();
			this._CheckBoxShowMessage = new System.Windows.Forms.CheckBox();
			this._LabelWarningText = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnSpecial = new System.Windows.Forms.Button();
			this.ContentPanel.SuspendLayout();
			this.BtnPanel.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this._PictureBoxQuestion ) ).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			//
			// BtnPanel
			//
			this.BtnPanel.Controls.Add( this.btnSpecial );
			this.BtnPanel.Location = new System.Drawing.Point( 0, 0 );
			this.BtnPanel.Size = new System.Drawing.Size( 180, 36 );
			//
			// CancelBtn
			//
			this.CancelBtn.Location = new System.Drawing.Point( 261, 7 );
			//
			// OkBtn
			//
			this.OkBtn.Location = new System.Drawing.Point( 180, 7 );
			//
			// _PictureBoxQuestion
			//
			this._PictureBoxQuestion.BackColor = System.Drawing.SystemColors.Control;
			this._PictureBoxQuestion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._PictureBoxQuestion.Location = new System.Drawing.Point( 3, 0 );
			this._PictureBoxQuestion.Name = "_PictureBoxQuestion";
			this._PictureBoxQuestion.Size = new System.Drawing.Size( 32, 32 );
			this._PictureBoxQuestion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this._PictureBoxQuestion.TabIndex = 5;
			this._PictureBoxQuestion.TabStop = false;
			//
			// _CheckBoxShowMessage
			//
			this._CheckBoxShowMessage.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this._CheckBoxShowMessage.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
			this._CheckBoxShowMessage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._CheckBoxShowMessage.Location = new System.Drawing.Point( 44, 2 );
			this._CheckBoxShowMessage.Name = "_CheckBoxShowMessage";
			this._CheckBoxShowMessage.Size = new System.Drawing.Size( 280, 21 );
			this._CheckBoxShowMessage.TabIndex = 4;
			this._CheckBoxShowMessage.Text = "Meldung nicht mehr anzeigen";
			this._CheckBoxShowMessage.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this._CheckBoxShowMessage.UseVisualStyleBackColor = true;
			this._CheckBoxShowMessage.CheckedChanged += new System.EventHandler( this._CheckBoxShowMessage_CheckedChanged );
			//
			// _LabelWarningText
			//
			this._LabelWarningText.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
							| System.Windows.Forms.AnchorStyles.Right ) ) ) );
			this._LabelWarningText.AutoEllipsis = true;
			this._LabelWarningText.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
			this._LabelWarningText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._LabelWarningText.Location = new System.Drawing.Point( 41, 0 );
			this._LabelWarningText.Name = "_LabelWarningText";
			this._LabelWarningText.Size = new System.Drawing.Size( 269, 191 );
			this._LabelWarningText.TabIndex = 3;
			this._LabelWarningText.Text = "warningtext";
			//
			// ContentPanel
			//
			this.ContentPanel.Controls.Add( this.panel1 );
			this.ContentPanel.Controls.Add( this._PictureBoxQuestion );
			this.ContentPanel.Controls.Add( this._LabelWarningText );
			this.ContentPanel.Size = new System.Drawing.Size( 324, 216 );
			//
			// panel1
			//
			this.panel1.Controls.Add( this._CheckBoxShowMessage );
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point( 0, 195 );
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size( 324, 21 );
			this.panel1.TabIndex = 6;
			//
			// btnSpecial
			//
			this.btnSpecial.Location = new System.Drawing.Point( 12, 7 );
			this.btnSpecial.Name = "btnSpecial";
			this.btnSpecial.Size = new System.Drawing.Size( 113, 22 );
			this.btnSpecial.TabIndex = 0;
			this.btnSpecial.Text = "Dokument anzeigen";
			this.btnSpecial.UseVisualStyleBackColor = true;
			this.btnSpecial.Visible = false;
			this.btnSpecial.Click += new System.EventHandler( this.btnSpecial_Click );
			//
			// WarningsDialog
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 348, 264 );
			this.Name = "WarningsDialog";
			this.Text = "Hinweis";
			this.ContentPanel.ResumeLayout( false );
			this.ContentPanel.PerformLayout();
			this.BtnPanel.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this._PictureBoxQuestion ) ).EndInit();
			this.panel1.ResumeLayout( false );
			this.ResumeLayout( false );
		}

		#endregion
		private System.Windows.Forms.PictureBox _PictureBoxQuestion;
		private System.Windows.Forms.CheckBox _CheckBoxShowMessage;
		private System.Windows.Forms.Label _LabelWarningText;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnSpecial;
	}
}

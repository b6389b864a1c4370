using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	/// <summary>
	/// Summary description for BHueftgelenkeU6UC.
	/// </summary>
	public partial class BHueftgelenkeU6UC
	{
		#region Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._chU6BodyDysplasieOderLuxationszeichenRechts = new System.Windows.Forms.CheckBox();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this._chU6BodyDysplasieOderLuxationszeichenLinks = new System.Windows.Forms.CheckBox();
			this._chU6BodyDysplasieOderLuxationszeichen = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// _chU6BodyDysplasieOderLuxationszeichenRechts
			// 
			this._chU6BodyDysplasieOderLuxationszeichenRechts.AutoSize = true;
			this._chU6BodyDysplasieOderLuxationszeichenRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyDysplasieOderLuxationszeichenRechts", true));
			this._chU6BodyDysplasieOderLuxationszeichenRechts.Location = new System.Drawing.Point(140, 7);
			this._chU6BodyDysplasieOderLuxationszeichenRechts.Name = "_chU6BodyDysplasieOderLuxationszeichenRechts";
			this._chU6BodyDysplasieOderLuxationszeichenRechts.Size = new System.Drawing.Size(38, 17);
			this._chU6BodyDysplasieOderLuxationszeichenRechts.TabIndex = 1;
			this._chU6BodyDysplasieOderLuxationszeichenRechts.Text = "re.";
			this._chU6BodyDysplasieOderLuxationszeichenRechts.UseVisualStyleBackColor = true;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U6BO);
			// 
			// _chU6BodyDysplasieOderLuxationszeichenLinks
			// 
			this._chU6BodyDysplasieOderLuxationszeichenLinks.AutoSize = true;
			this._chU6BodyDysplasieOderLuxationszeichenLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyDysplasieOderLuxationszeichenLinks", true));
			this._chU6BodyDysplasieOderLuxationszeichenLinks.Location = new System.Drawing.Point(180, 7);
			this._chU6BodyDysplasieOderLuxationszeichenLinks.Name = "_chU6BodyDysplasieOderLuxationszeichenLinks";
			this._chU6BodyDysplasieOderLuxationszeichenLinks.Size = new System.Drawing.Size(33, 17);
			this._chU6BodyDysplasieOderLuxationszeichenLinks.TabIndex = 2;
			this._chU6BodyDysplasieOderLuxationszeichenLinks.Text = "li.";
			this._chU6BodyDysplasieOderLuxationszeichenLinks.UseVisualStyleBackColor = true;
			// 
			// _chU6BodyDysplasieOderLuxationszeichen
			// 
			this._chU6BodyDysplasieOderLuxationszeichen.AutoSize = true;
			this._chU6BodyDysplasieOderLuxationszeichen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyDysplasieOderLuxationszeichen", true));
			this._chU6BodyDysplasieOderLuxationszeichen.Location = new System.Drawing.Point(0, 0);
			this._chU6BodyDysplasieOderLuxationszeichen.Name = "_chU6BodyDysplasieOderLuxationszeichen";
			this._chU6BodyDysplasieOderLuxationszeichen.Size = new System.Drawing.Size(108, 30);
			this._chU6BodyDysplasieOderLuxationszeichen.TabIndex = 0;
			this._chU6BodyDysplasieOderLuxationszeichen.Text = "Dysplasie- oder \r\nLuxationszeichen";
			this._chU6BodyDysplasieOderLuxationszeichen.UseVisualStyleBackColor = true;
			this._chU6BodyDysplasieOderLuxationszeichen.CheckedChanged += new System.EventHandler(this._chU6BodyDysplasieOderLuxationszeichen_CheckedChanged);
			// 
			// BHueftgelenkeU6UC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._chU6BodyDysplasieOderLuxationszeichenRechts);
			this.Controls.Add(this._chU6BodyDysplasieOderLuxationszeichenLinks);
			this.Controls.Add(this._chU6BodyDysplasieOderLuxationszeichen);
			this.Name = "BHueftgelenkeU6UC";
			this.Size = new System.Drawing.Size(210, 34);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		#endregion

		#region Control Declarations

        internal System.Windows.Forms.BindingSource bindingSource1;
        private CheckBox _chU6BodyDysplasieOderLuxationszeichenRechts;
        private CheckBox _chU6BodyDysplasieOderLuxationszeichenLinks;
        private CheckBox _chU6BodyDysplasieOderLuxationszeichen;

		#endregion

	}
}

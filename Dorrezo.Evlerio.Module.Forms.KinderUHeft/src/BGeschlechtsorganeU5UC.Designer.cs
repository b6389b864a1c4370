using System;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public partial class BGeschlechtsorganeU5UC
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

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

		#region Designer Code
		/// <summary>
		/// Required method for Designer support - do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this._chU5BodyHodenhochstandRechts = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU5BodyHodenhochstandLinks = new System.Windows.Forms.CheckBox();
            this._chU5BodyAndereAnomalie = new System.Windows.Forms.CheckBox();
            this._chU5BodyHodenhochstand = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU5BodyHodenhochstandRechts
            // 
            this._chU5BodyHodenhochstandRechts.AutoSize = true;
            this._chU5BodyHodenhochstandRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyHodenhochstandRechts", true));
            this._chU5BodyHodenhochstandRechts.Location = new System.Drawing.Point(140, 0);
            this._chU5BodyHodenhochstandRechts.Name = "_chU5BodyHodenhochstandRechts";
            this._chU5BodyHodenhochstandRechts.Size = new System.Drawing.Size(38, 17);
            this._chU5BodyHodenhochstandRechts.TabIndex = 1;
            this._chU5BodyHodenhochstandRechts.Text = "re.";
            this._chU5BodyHodenhochstandRechts.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U5BO);
            // 
            // _chU5BodyHodenhochstandLinks
            // 
            this._chU5BodyHodenhochstandLinks.AutoSize = true;
            this._chU5BodyHodenhochstandLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyHodenhochstandLinks", true));
            this._chU5BodyHodenhochstandLinks.Location = new System.Drawing.Point(180, 0);
            this._chU5BodyHodenhochstandLinks.Name = "_chU5BodyHodenhochstandLinks";
            this._chU5BodyHodenhochstandLinks.Size = new System.Drawing.Size(33, 17);
            this._chU5BodyHodenhochstandLinks.TabIndex = 2;
            this._chU5BodyHodenhochstandLinks.Text = "li.";
            this._chU5BodyHodenhochstandLinks.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyAndereAnomalie
            // 
            this._chU5BodyAndereAnomalie.AutoSize = true;
            this._chU5BodyAndereAnomalie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyAndereAnomalie", true));
            this._chU5BodyAndereAnomalie.Location = new System.Drawing.Point(0, 17);
            this._chU5BodyAndereAnomalie.Name = "_chU5BodyAndereAnomalie";
            this._chU5BodyAndereAnomalie.Size = new System.Drawing.Size(105, 17);
            this._chU5BodyAndereAnomalie.TabIndex = 3;
            this._chU5BodyAndereAnomalie.Text = "andere Anomalie";
            this._chU5BodyAndereAnomalie.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyHodenhochstand
            // 
            this._chU5BodyHodenhochstand.AutoSize = true;
            this._chU5BodyHodenhochstand.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyHodenhochstand", true));
            this._chU5BodyHodenhochstand.Location = new System.Drawing.Point(0, 0);
            this._chU5BodyHodenhochstand.Name = "_chU5BodyHodenhochstand";
            this._chU5BodyHodenhochstand.Size = new System.Drawing.Size(108, 17);
            this._chU5BodyHodenhochstand.TabIndex = 0;
            this._chU5BodyHodenhochstand.Text = "Hodenhochstand";
            this._chU5BodyHodenhochstand.UseVisualStyleBackColor = true;
            this._chU5BodyHodenhochstand.CheckedChanged += new System.EventHandler(this._chU5BodyHodenhochstand_CheckedChanged);
            // 
            // BGeschlechtsorganeU5UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU5BodyHodenhochstandRechts);
            this.Controls.Add(this._chU5BodyHodenhochstandLinks);
            this.Controls.Add(this._chU5BodyAndereAnomalie);
            this.Controls.Add(this._chU5BodyHodenhochstand);
            this.Name = "BGeschlechtsorganeU5UC";
            this.Size = new System.Drawing.Size(210, 34);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.CheckBox _chU5BodyHodenhochstandRechts;
		private System.Windows.Forms.CheckBox _chU5BodyHodenhochstandLinks;
		private System.Windows.Forms.CheckBox _chU5BodyAndereAnomalie;
		private System.Windows.Forms.CheckBox _chU5BodyHodenhochstand;
        internal System.Windows.Forms.BindingSource bindingSource1;

		
	}
}

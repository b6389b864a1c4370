namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public partial class BGliedmassenU5UC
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
            this._chU5BodyFehlbildungOderFehlhaltung = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU5BodyAbnGelenkbeweglichkeit = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU5BodyFehlbildungOderFehlhaltung
            // 
            this._chU5BodyFehlbildungOderFehlhaltung.AutoSize = true;
            this._chU5BodyFehlbildungOderFehlhaltung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyFehlbildungOderFehlhaltung", true));
            this._chU5BodyFehlbildungOderFehlhaltung.Location = new System.Drawing.Point(0, 17);
            this._chU5BodyFehlbildungOderFehlhaltung.Name = "_chU5BodyFehlbildungOderFehlhaltung";
            this._chU5BodyFehlbildungOderFehlhaltung.Size = new System.Drawing.Size(162, 17);
            this._chU5BodyFehlbildungOderFehlhaltung.TabIndex = 1;
            this._chU5BodyFehlbildungOderFehlhaltung.Text = "Fehlbildung oder Fehlhaltung";
            this._chU5BodyFehlbildungOderFehlhaltung.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U5BO);
            // 
            // _chU5BodyAbnGelenkbeweglichkeit
            // 
            this._chU5BodyAbnGelenkbeweglichkeit.AutoSize = true;
            this._chU5BodyAbnGelenkbeweglichkeit.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyAbnGelenkbeweglichkeit", true));
            this._chU5BodyAbnGelenkbeweglichkeit.Location = new System.Drawing.Point(0, 0);
            this._chU5BodyAbnGelenkbeweglichkeit.Name = "_chU5BodyAbnGelenkbeweglichkeit";
            this._chU5BodyAbnGelenkbeweglichkeit.Size = new System.Drawing.Size(149, 17);
            this._chU5BodyAbnGelenkbeweglichkeit.TabIndex = 0;
            this._chU5BodyAbnGelenkbeweglichkeit.Text = "abn. Gelenkbeweglichkeit";
            this._chU5BodyAbnGelenkbeweglichkeit.UseVisualStyleBackColor = true;
            // 
            // BGliedmassenU5UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU5BodyFehlbildungOderFehlhaltung);
            this.Controls.Add(this._chU5BodyAbnGelenkbeweglichkeit);
            this.Name = "BGliedmassenU5UC";
            this.Size = new System.Drawing.Size(210, 34);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.CheckBox _chU5BodyFehlbildungOderFehlhaltung;
		private System.Windows.Forms.CheckBox _chU5BodyAbnGelenkbeweglichkeit;
        internal System.Windows.Forms.BindingSource bindingSource1;
        
	}
}

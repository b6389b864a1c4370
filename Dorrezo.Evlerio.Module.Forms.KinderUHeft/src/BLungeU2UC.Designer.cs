namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class BLungeU2UC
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._chU2BodyPathAuskultationsbefund = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU2BodyDyspnoezeichen = new System.Windows.Forms.CheckBox();
            this._chU2BodyAtemfrequenzstoerung = new System.Windows.Forms.CheckBox();
            this._chU2BodyAtemfrequenzstoerung50Min = new System.Windows.Forms.CheckBox();
            this._chU2BodyAtemfrequenzstoerung30Min = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU2BodyPathAuskultationsbefund
            // 
            this._chU2BodyPathAuskultationsbefund.AutoSize = true;
            this._chU2BodyPathAuskultationsbefund.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyPathAuskultationsbefund", true));
            this._chU2BodyPathAuskultationsbefund.Location = new System.Drawing.Point(0, 0);
            this._chU2BodyPathAuskultationsbefund.Name = "_chU2BodyPathAuskultationsbefund";
            this._chU2BodyPathAuskultationsbefund.Size = new System.Drawing.Size(149, 17);
            this._chU2BodyPathAuskultationsbefund.TabIndex = 0;
            this._chU2BodyPathAuskultationsbefund.Text = "path. Auskultationsbefund";
            this._chU2BodyPathAuskultationsbefund.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U2BO);
            // 
            // _chU2BodyDyspnoezeichen
            // 
            this._chU2BodyDyspnoezeichen.AutoSize = true;
            this._chU2BodyDyspnoezeichen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyDyspnoezeichen", true));
            this._chU2BodyDyspnoezeichen.Location = new System.Drawing.Point(0, 17);
            this._chU2BodyDyspnoezeichen.Name = "_chU2BodyDyspnoezeichen";
            this._chU2BodyDyspnoezeichen.Size = new System.Drawing.Size(105, 17);
            this._chU2BodyDyspnoezeichen.TabIndex = 1;
            this._chU2BodyDyspnoezeichen.Text = "Dyspnoezeichen";
            this._chU2BodyDyspnoezeichen.UseVisualStyleBackColor = true;
            // 
            // _chU2BodyAtemfrequenzstoerung
            // 
            this._chU2BodyAtemfrequenzstoerung.AutoSize = true;
            this._chU2BodyAtemfrequenzstoerung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyAtemfrequenzstoerung", true));
            this._chU2BodyAtemfrequenzstoerung.Location = new System.Drawing.Point(0, 34);
            this._chU2BodyAtemfrequenzstoerung.Name = "_chU2BodyAtemfrequenzstoerung";
            this._chU2BodyAtemfrequenzstoerung.Size = new System.Drawing.Size(126, 17);
            this._chU2BodyAtemfrequenzstoerung.TabIndex = 2;
            this._chU2BodyAtemfrequenzstoerung.Text = "Atemfrequenzstörung";
            this._chU2BodyAtemfrequenzstoerung.UseVisualStyleBackColor = true;
            this._chU2BodyAtemfrequenzstoerung.CheckedChanged += new System.EventHandler(this._chU2BodyAtemfrequenzstoerung_CheckedChanged);
            // 
            // _chU2BodyAtemfrequenzstoerung50Min
            // 
            this._chU2BodyAtemfrequenzstoerung50Min.AutoSize = true;
            this._chU2BodyAtemfrequenzstoerung50Min.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyAtemfrequenzstoerung50Min", true));
            this._chU2BodyAtemfrequenzstoerung50Min.Location = new System.Drawing.Point(140, 51);
            this._chU2BodyAtemfrequenzstoerung50Min.Name = "_chU2BodyAtemfrequenzstoerung50Min";
            this._chU2BodyAtemfrequenzstoerung50Min.Size = new System.Drawing.Size(72, 17);
            this._chU2BodyAtemfrequenzstoerung50Min.TabIndex = 4;
            this._chU2BodyAtemfrequenzstoerung50Min.Text = "> 50/Min.";
            this._chU2BodyAtemfrequenzstoerung50Min.UseVisualStyleBackColor = true;
            // 
            // _chU2BodyAtemfrequenzstoerung30Min
            // 
            this._chU2BodyAtemfrequenzstoerung30Min.AutoSize = true;
            this._chU2BodyAtemfrequenzstoerung30Min.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyAtemfrequenzstoerung30Min", true));
            this._chU2BodyAtemfrequenzstoerung30Min.Location = new System.Drawing.Point(140, 34);
            this._chU2BodyAtemfrequenzstoerung30Min.Name = "_chU2BodyAtemfrequenzstoerung30Min";
            this._chU2BodyAtemfrequenzstoerung30Min.Size = new System.Drawing.Size(72, 17);
            this._chU2BodyAtemfrequenzstoerung30Min.TabIndex = 3;
            this._chU2BodyAtemfrequenzstoerung30Min.Text = "< 30/Min.";
            this._chU2BodyAtemfrequenzstoerung30Min.UseVisualStyleBackColor = true;
            // 
            // BLungeU2UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU2BodyAtemfrequenzstoerung50Min);
            this.Controls.Add(this._chU2BodyAtemfrequenzstoerung30Min);
            this.Controls.Add(this._chU2BodyAtemfrequenzstoerung);
            this.Controls.Add(this._chU2BodyDyspnoezeichen);
            this.Controls.Add(this._chU2BodyPathAuskultationsbefund);
            this.Name = "BLungeU2UC";
            this.Size = new System.Drawing.Size(210, 70);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox _chU2BodyPathAuskultationsbefund;
        private System.Windows.Forms.CheckBox _chU2BodyDyspnoezeichen;
        private System.Windows.Forms.CheckBox _chU2BodyAtemfrequenzstoerung;
        private System.Windows.Forms.CheckBox _chU2BodyAtemfrequenzstoerung50Min;
        private System.Windows.Forms.CheckBox _chU2BodyAtemfrequenzstoerung30Min;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}

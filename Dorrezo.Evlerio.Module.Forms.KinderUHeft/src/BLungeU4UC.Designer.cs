namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class BLungeU4UC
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
            this._chU4BodyDyspnoezeichen = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU4BodyPathAuskultationsbefund = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU4BodyDyspnoezeichen
            // 
            this._chU4BodyDyspnoezeichen.AutoSize = true;
            this._chU4BodyDyspnoezeichen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyDyspnoezeichen", true));
            this._chU4BodyDyspnoezeichen.Location = new System.Drawing.Point(0, 17);
            this._chU4BodyDyspnoezeichen.Name = "_chU4BodyDyspnoezeichen";
            this._chU4BodyDyspnoezeichen.Size = new System.Drawing.Size(105, 17);
            this._chU4BodyDyspnoezeichen.TabIndex = 1;
            this._chU4BodyDyspnoezeichen.Text = "Dyspnoezeichen";
            this._chU4BodyDyspnoezeichen.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U4BO);
            // 
            // _chU4BodyPathAuskultationsbefund
            // 
            this._chU4BodyPathAuskultationsbefund.AutoSize = true;
            this._chU4BodyPathAuskultationsbefund.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyPathAuskultationsbefund", true));
            this._chU4BodyPathAuskultationsbefund.Location = new System.Drawing.Point(0, 0);
            this._chU4BodyPathAuskultationsbefund.Name = "_chU4BodyPathAuskultationsbefund";
            this._chU4BodyPathAuskultationsbefund.Size = new System.Drawing.Size(149, 17);
            this._chU4BodyPathAuskultationsbefund.TabIndex = 0;
            this._chU4BodyPathAuskultationsbefund.Text = "path. Auskultationsbefund";
            this._chU4BodyPathAuskultationsbefund.UseVisualStyleBackColor = true;
            // 
            // BLungeU4UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU4BodyDyspnoezeichen);
            this.Controls.Add(this._chU4BodyPathAuskultationsbefund);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "BLungeU4UC";
            this.Size = new System.Drawing.Size(210, 34);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox _chU4BodyDyspnoezeichen;
        private System.Windows.Forms.CheckBox _chU4BodyPathAuskultationsbefund;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}

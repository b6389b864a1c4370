namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class BMundU9UC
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
            this._chU9BodyKieferUndOderZahlstellungsanomalie = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU9BodyKaries = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU9BodyKieferUndOderZahlstellungsanomalie
            // 
            this._chU9BodyKieferUndOderZahlstellungsanomalie.AutoSize = true;
            this._chU9BodyKieferUndOderZahlstellungsanomalie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyKieferUndOderZahlstellungsanomalie", true));
            this._chU9BodyKieferUndOderZahlstellungsanomalie.Location = new System.Drawing.Point(0, 17);
            this._chU9BodyKieferUndOderZahlstellungsanomalie.Name = "_chU9BodyKieferUndOderZahlstellungsanomalie";
            this._chU9BodyKieferUndOderZahlstellungsanomalie.Size = new System.Drawing.Size(214, 17);
            this._chU9BodyKieferUndOderZahlstellungsanomalie.TabIndex = 1;
            this._chU9BodyKieferUndOderZahlstellungsanomalie.Text = "Kiefer- und/oder Zahnstellungsanomalie";
            this._chU9BodyKieferUndOderZahlstellungsanomalie.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U9BO);
            // 
            // _chU9BodyKaries
            // 
            this._chU9BodyKaries.AutoSize = true;
            this._chU9BodyKaries.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyKaries", true));
            this._chU9BodyKaries.Location = new System.Drawing.Point(0, 0);
            this._chU9BodyKaries.Name = "_chU9BodyKaries";
            this._chU9BodyKaries.Size = new System.Drawing.Size(55, 17);
            this._chU9BodyKaries.TabIndex = 0;
            this._chU9BodyKaries.Text = "Karies";
            this._chU9BodyKaries.UseVisualStyleBackColor = true;
            // 
            // BMundU9UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU9BodyKieferUndOderZahlstellungsanomalie);
            this.Controls.Add(this._chU9BodyKaries);
            this.Name = "BMundU9UC";
            this.Size = new System.Drawing.Size(210, 35);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox _chU9BodyKieferUndOderZahlstellungsanomalie;
        internal System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.CheckBox _chU9BodyKaries;
    }
}

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class BHautU9UC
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
            this._chU9BodyHaematome = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU9BodyErnsteVerletzungsfolge = new System.Windows.Forms.CheckBox();
            this._chU9BodyPigmentanomalie = new System.Windows.Forms.CheckBox();
            this._chU9BodyHautveraenderung = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU9BodyHaematome
            // 
            this._chU9BodyHaematome.AutoSize = true;
            this._chU9BodyHaematome.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyHaematome", true));
            this._chU9BodyHaematome.Location = new System.Drawing.Point(0, 17);
            this._chU9BodyHaematome.Name = "_chU9BodyHaematome";
            this._chU9BodyHaematome.Size = new System.Drawing.Size(77, 17);
            this._chU9BodyHaematome.TabIndex = 1;
            this._chU9BodyHaematome.Text = "Hämatome";
            this._chU9BodyHaematome.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U9BO);
            // 
            // _chU9BodyErnsteVerletzungsfolge
            // 
            this._chU9BodyErnsteVerletzungsfolge.AutoSize = true;
            this._chU9BodyErnsteVerletzungsfolge.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyErnsteVerletzungsfolge", true));
            this._chU9BodyErnsteVerletzungsfolge.Location = new System.Drawing.Point(0, 34);
            this._chU9BodyErnsteVerletzungsfolge.Margin = new System.Windows.Forms.Padding(0);
            this._chU9BodyErnsteVerletzungsfolge.Name = "_chU9BodyErnsteVerletzungsfolge";
            this._chU9BodyErnsteVerletzungsfolge.Size = new System.Drawing.Size(136, 17);
            this._chU9BodyErnsteVerletzungsfolge.TabIndex = 2;
            this._chU9BodyErnsteVerletzungsfolge.Text = "ernste Verletzungsfolge";
            this._chU9BodyErnsteVerletzungsfolge.UseVisualStyleBackColor = true;
            // 
            // _chU9BodyPigmentanomalie
            // 
            this._chU9BodyPigmentanomalie.AutoSize = true;
            this._chU9BodyPigmentanomalie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyPigmentanomalie", true));
            this._chU9BodyPigmentanomalie.Location = new System.Drawing.Point(0, 0);
            this._chU9BodyPigmentanomalie.Margin = new System.Windows.Forms.Padding(0);
            this._chU9BodyPigmentanomalie.Name = "_chU9BodyPigmentanomalie";
            this._chU9BodyPigmentanomalie.Size = new System.Drawing.Size(106, 17);
            this._chU9BodyPigmentanomalie.TabIndex = 0;
            this._chU9BodyPigmentanomalie.Text = "Pigmentanomalie";
            this._chU9BodyPigmentanomalie.UseVisualStyleBackColor = true;
            // 
            // _chU9BodyHautveraenderung
            // 
            this._chU9BodyHautveraenderung.AutoSize = true;
            this._chU9BodyHautveraenderung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyHautveraenderung", true));
            this._chU9BodyHautveraenderung.Location = new System.Drawing.Point(0, 51);
            this._chU9BodyHautveraenderung.Margin = new System.Windows.Forms.Padding(0);
            this._chU9BodyHautveraenderung.Name = "_chU9BodyHautveraenderung";
            this._chU9BodyHautveraenderung.Size = new System.Drawing.Size(205, 17);
            this._chU9BodyHautveraenderung.TabIndex = 3;
            this._chU9BodyHautveraenderung.Text = "chron. entzündliche Hautveränderung";
            this._chU9BodyHautveraenderung.UseVisualStyleBackColor = true;
            // 
            // BHautU9UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU9BodyHaematome);
            this.Controls.Add(this._chU9BodyErnsteVerletzungsfolge);
            this.Controls.Add(this._chU9BodyPigmentanomalie);
            this.Controls.Add(this._chU9BodyHautveraenderung);
            this.Name = "BHautU9UC";
            this.Size = new System.Drawing.Size(210, 69);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox _chU9BodyHaematome;
        internal System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.CheckBox _chU9BodyErnsteVerletzungsfolge;
        private System.Windows.Forms.CheckBox _chU9BodyPigmentanomalie;
        private System.Windows.Forms.CheckBox _chU9BodyHautveraenderung;
    }
}

using Dorrezo.Evlerio.Client.Services;
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class BBrustkorbU3UC
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._chU3BodyDeformierung = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU3BodyFehlhaltung = new System.Windows.Forms.CheckBox();
            this._chU3BodyVeraenderungDerKopfnickermuskeln = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU3BodyDeformierung
            // 
            this._chU3BodyDeformierung.AutoSize = true;
            this._chU3BodyDeformierung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyDeformierung", true));
            this._chU3BodyDeformierung.Location = new System.Drawing.Point(0, 49);
            this._chU3BodyDeformierung.Name = "_chU3BodyDeformierung";
            this._chU3BodyDeformierung.Size = new System.Drawing.Size(89, 17);
            this._chU3BodyDeformierung.TabIndex = 2;
            this._chU3BodyDeformierung.Text = "Deformierung";
            this._chU3BodyDeformierung.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U3BO);
            // 
            // _chU3BodyFehlhaltung
            // 
            this._chU3BodyFehlhaltung.AutoSize = true;
            this._chU3BodyFehlhaltung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyFehlhaltung", true));
            this._chU3BodyFehlhaltung.Location = new System.Drawing.Point(0, 32);
            this._chU3BodyFehlhaltung.Name = "_chU3BodyFehlhaltung";
            this._chU3BodyFehlhaltung.Size = new System.Drawing.Size(81, 17);
            this._chU3BodyFehlhaltung.TabIndex = 1;
            this._chU3BodyFehlhaltung.Text = "Fehlhaltung";
            this._chU3BodyFehlhaltung.UseVisualStyleBackColor = true;
            // 
            // _chU3BodyVeraenderungDerKopfnickermuskeln
            // 
            this._chU3BodyVeraenderungDerKopfnickermuskeln.AutoSize = true;
            this._chU3BodyVeraenderungDerKopfnickermuskeln.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyVeraenderungDerKopfnickermuskeln", true));
            this._chU3BodyVeraenderungDerKopfnickermuskeln.Location = new System.Drawing.Point(0, 0);
            this._chU3BodyVeraenderungDerKopfnickermuskeln.Name = "_chU3BodyVeraenderungDerKopfnickermuskeln";
            this._chU3BodyVeraenderungDerKopfnickermuskeln.Size = new System.Drawing.Size(155, 30);
            this._chU3BodyVeraenderungDerKopfnickermuskeln.TabIndex = 0;
            this._chU3BodyVeraenderungDerKopfnickermuskeln.Text = "einseitige Veränderung der \r\nKopfnickermuskel";
            this._chU3BodyVeraenderungDerKopfnickermuskeln.UseVisualStyleBackColor = true;
            // 
            // BBrustkorbU3UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU3BodyVeraenderungDerKopfnickermuskeln);
            this.Controls.Add(this._chU3BodyDeformierung);
            this.Controls.Add(this._chU3BodyFehlhaltung);
            this.Name = "BBrustkorbU3UC";
            this.Size = new System.Drawing.Size(210, 68);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox _chU3BodyDeformierung;
        private System.Windows.Forms.CheckBox _chU3BodyFehlhaltung;
        private System.Windows.Forms.CheckBox _chU3BodyVeraenderungDerKopfnickermuskeln;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}

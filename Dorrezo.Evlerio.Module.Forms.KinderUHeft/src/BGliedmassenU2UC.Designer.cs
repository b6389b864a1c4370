using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class BGliedmassenU2UC
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            this._chU2BodyAbnGelenkbeweglichkeit = new CheckBox();
            this.bindingSource1 = new BindingSource(this.components);
            this._chU2BodyFehlbildung = new CheckBox();
            this._chU2BodyFehlhaltOderDeformierung = new CheckBox();
            this._chU2BodyFraktur = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU2BodyAbnGelenkbeweglichkeit
            // 
            this._chU2BodyAbnGelenkbeweglichkeit.AutoSize = true;
            this._chU2BodyAbnGelenkbeweglichkeit.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyAbnGelenkbeweglichkeit", true));
            this._chU2BodyAbnGelenkbeweglichkeit.Location = new System.Drawing.Point(0, 0);
            this._chU2BodyAbnGelenkbeweglichkeit.Name = "_chU2BodyAbnGelenkbeweglichkeit";
            this._chU2BodyAbnGelenkbeweglichkeit.Size = new System.Drawing.Size(149, 17);
            this._chU2BodyAbnGelenkbeweglichkeit.TabIndex = 0;
            this._chU2BodyAbnGelenkbeweglichkeit.Text = "abn. Gelenkbeweglichkeit";
            this._chU2BodyAbnGelenkbeweglichkeit.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U2BO);
            // 
            // _chU2BodyFehlbildung
            // 
            this._chU2BodyFehlbildung.AutoSize = true;
            this._chU2BodyFehlbildung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyFehlbildung", true));
            this._chU2BodyFehlbildung.Location = new System.Drawing.Point(0, 17);
            this._chU2BodyFehlbildung.Name = "_chU2BodyFehlbildung";
            this._chU2BodyFehlbildung.Size = new System.Drawing.Size(80, 17);
            this._chU2BodyFehlbildung.TabIndex = 1;
            this._chU2BodyFehlbildung.Text = "Fehlbildung";
            this._chU2BodyFehlbildung.UseVisualStyleBackColor = true;
            // 
            // _chU2BodyFehlhaltOderDeformierung
            // 
            this._chU2BodyFehlhaltOderDeformierung.AutoSize = true;
            this._chU2BodyFehlhaltOderDeformierung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyFehlhaltOderDeformierung", true));
            this._chU2BodyFehlhaltOderDeformierung.Location = new System.Drawing.Point(0, 34);
            this._chU2BodyFehlhaltOderDeformierung.Name = "_chU2BodyFehlhaltOderDeformierung";
            this._chU2BodyFehlhaltOderDeformierung.Size = new System.Drawing.Size(150, 17);
            this._chU2BodyFehlhaltOderDeformierung.TabIndex = 2;
            this._chU2BodyFehlhaltOderDeformierung.Text = "Fehlhalt. od. Deformierung";
            this._chU2BodyFehlhaltOderDeformierung.UseVisualStyleBackColor = true;
            // 
            // _chU2BodyFraktur
            // 
            this._chU2BodyFraktur.AutoSize = true;
            this._chU2BodyFraktur.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyFraktur", true));
            this._chU2BodyFraktur.Location = new System.Drawing.Point(0, 51);
            this._chU2BodyFraktur.Name = "_chU2BodyFraktur";
            this._chU2BodyFraktur.Size = new System.Drawing.Size(59, 17);
            this._chU2BodyFraktur.TabIndex = 3;
            this._chU2BodyFraktur.Text = "Fraktur";
            this._chU2BodyFraktur.UseVisualStyleBackColor = true;
            // 
            // BGliedmassenU2UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU2BodyFraktur);
            this.Controls.Add(this._chU2BodyFehlhaltOderDeformierung);
            this.Controls.Add(this._chU2BodyFehlbildung);
            this.Controls.Add(this._chU2BodyAbnGelenkbeweglichkeit);
            this.Name = "BGliedmassenU2UC";
            this.Size = new System.Drawing.Size(210, 68);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal BindingSource bindingSource1;
        private CheckBox _chU2BodyAbnGelenkbeweglichkeit;
        private CheckBox _chU2BodyFehlbildung;
        private CheckBox _chU2BodyFehlhaltOderDeformierung;
        private CheckBox _chU2BodyFraktur;
    }
}

using Dorrezo.Evlerio.Client.Services;
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class BAugenU3UC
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
            this._chU3BodyMotilitaetsstoerung = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU3BodyAnomalie = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU3BodyMotilitaetsstoerung
            // 
            this._chU3BodyMotilitaetsstoerung.AutoSize = true;
            this._chU3BodyMotilitaetsstoerung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyMotilitaetsstoerung", true));
            this._chU3BodyMotilitaetsstoerung.Location = new System.Drawing.Point(0, 0);
            this._chU3BodyMotilitaetsstoerung.Name = "_chU3BodyMotilitaetsstoerung";
            this._chU3BodyMotilitaetsstoerung.Size = new System.Drawing.Size(102, 17);
            this._chU3BodyMotilitaetsstoerung.TabIndex = 0;
            this._chU3BodyMotilitaetsstoerung.Text = "Motilitätsstörung";
            this._chU3BodyMotilitaetsstoerung.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U3BO);
            // 
            // _chU3BodyAnomalie
            // 
            this._chU3BodyAnomalie.AutoSize = true;
            this._chU3BodyAnomalie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyAnomalie", true));
            this._chU3BodyAnomalie.Location = new System.Drawing.Point(0, 17);
            this._chU3BodyAnomalie.Name = "_chU3BodyAnomalie";
            this._chU3BodyAnomalie.Size = new System.Drawing.Size(69, 17);
            this._chU3BodyAnomalie.TabIndex = 1;
            this._chU3BodyAnomalie.Text = "Anomalie";
            this._chU3BodyAnomalie.UseVisualStyleBackColor = true;
            // 
            // BAugenU3UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU3BodyAnomalie);
            this.Controls.Add(this._chU3BodyMotilitaetsstoerung);
            this.Name = "BAugenU3UC";
            this.Size = new System.Drawing.Size(210, 34);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox _chU3BodyMotilitaetsstoerung;
        private System.Windows.Forms.CheckBox _chU3BodyAnomalie;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}

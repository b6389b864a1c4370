using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class BHalsU2UC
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
            this._chU2BodyStridor = new CheckBox();
            this.bindingSource1 = new BindingSource(this.components);
            this._chU2BodyStruma = new CheckBox();
            this._chU2BodyHerzgeraeusch = new CheckBox();
            this._chU2BodyHerzaktion = new CheckBox();
            this._chU2BodyFemoralispulsFehlt = new CheckBox();
            this._chU2BodyHerzaktionVerlangsamt = new CheckBox();
            this._chU2BodyHerzaktionBeschleunigt = new CheckBox();
            this._chU2BodyHerzaktionUnregelmaessig = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU2BodyStridor
            // 
            this._chU2BodyStridor.AutoSize = true;
            this._chU2BodyStridor.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyStridor", true));
            this._chU2BodyStridor.Location = new System.Drawing.Point(0, 0);
            this._chU2BodyStridor.Name = "_chU2BodyStridor";
            this._chU2BodyStridor.Size = new System.Drawing.Size(56, 17);
            this._chU2BodyStridor.TabIndex = 0;
            this._chU2BodyStridor.Text = "Stridor";
            this._chU2BodyStridor.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U2BO);
            // 
            // _chU2BodyStruma
            // 
            this._chU2BodyStruma.AutoSize = true;
            this._chU2BodyStruma.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyStruma", true));
            this._chU2BodyStruma.Location = new System.Drawing.Point(0, 17);
            this._chU2BodyStruma.Name = "_chU2BodyStruma";
            this._chU2BodyStruma.Size = new System.Drawing.Size(59, 17);
            this._chU2BodyStruma.TabIndex = 1;
            this._chU2BodyStruma.Text = "Struma";
            this._chU2BodyStruma.UseVisualStyleBackColor = true;
            // 
            // _chU2BodyHerzgeraeusch
            // 
            this._chU2BodyHerzgeraeusch.AutoSize = true;
            this._chU2BodyHerzgeraeusch.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyHerzgeraeusch", true));
            this._chU2BodyHerzgeraeusch.Location = new System.Drawing.Point(0, 34);
            this._chU2BodyHerzgeraeusch.Name = "_chU2BodyHerzgeraeusch";
            this._chU2BodyHerzgeraeusch.Size = new System.Drawing.Size(92, 17);
            this._chU2BodyHerzgeraeusch.TabIndex = 2;
            this._chU2BodyHerzgeraeusch.Text = "Herzgeräusch";
            this._chU2BodyHerzgeraeusch.UseVisualStyleBackColor = true;
            // 
            // _chU2BodyHerzaktion
            // 
            this._chU2BodyHerzaktion.AutoSize = true;
            this._chU2BodyHerzaktion.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyHerzaktion", true));
            this._chU2BodyHerzaktion.Location = new System.Drawing.Point(0, 51);
            this._chU2BodyHerzaktion.Name = "_chU2BodyHerzaktion";
            this._chU2BodyHerzaktion.Size = new System.Drawing.Size(77, 17);
            this._chU2BodyHerzaktion.TabIndex = 3;
            this._chU2BodyHerzaktion.Text = "Herzaktion";
            this._chU2BodyHerzaktion.UseVisualStyleBackColor = true;
            this._chU2BodyHerzaktion.CheckedChanged += new System.EventHandler(this._chU2BodyHerzaktion_CheckedChanged);
            // 
            // _chU2BodyFemoralispulsFehlt
            // 
            this._chU2BodyFemoralispulsFehlt.AutoSize = true;
            this._chU2BodyFemoralispulsFehlt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyFemoralispulsFehlt", true));
            this._chU2BodyFemoralispulsFehlt.Location = new System.Drawing.Point(0, 101);
            this._chU2BodyFemoralispulsFehlt.Name = "_chU2BodyFemoralispulsFehlt";
            this._chU2BodyFemoralispulsFehlt.Size = new System.Drawing.Size(112, 17);
            this._chU2BodyFemoralispulsFehlt.TabIndex = 7;
            this._chU2BodyFemoralispulsFehlt.Text = "Femoralispuls fehlt";
            this._chU2BodyFemoralispulsFehlt.UseVisualStyleBackColor = true;
            // 
            // _chU2BodyHerzaktionVerlangsamt
            // 
            this._chU2BodyHerzaktionVerlangsamt.AutoSize = true;
            this._chU2BodyHerzaktionVerlangsamt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyHerzaktionVerlangsamt", true));
            this._chU2BodyHerzaktionVerlangsamt.Location = new System.Drawing.Point(120, 68);
            this._chU2BodyHerzaktionVerlangsamt.Name = "_chU2BodyHerzaktionVerlangsamt";
            this._chU2BodyHerzaktionVerlangsamt.Size = new System.Drawing.Size(83, 17);
            this._chU2BodyHerzaktionVerlangsamt.TabIndex = 5;
            this._chU2BodyHerzaktionVerlangsamt.Text = "verlangsamt";
            this._chU2BodyHerzaktionVerlangsamt.UseVisualStyleBackColor = true;
            // 
            // _chU2BodyHerzaktionBeschleunigt
            // 
            this._chU2BodyHerzaktionBeschleunigt.AutoSize = true;
            this._chU2BodyHerzaktionBeschleunigt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyHerzaktionBeschleunigt", true));
            this._chU2BodyHerzaktionBeschleunigt.Location = new System.Drawing.Point(120, 51);
            this._chU2BodyHerzaktionBeschleunigt.Name = "_chU2BodyHerzaktionBeschleunigt";
            this._chU2BodyHerzaktionBeschleunigt.Size = new System.Drawing.Size(86, 17);
            this._chU2BodyHerzaktionBeschleunigt.TabIndex = 4;
            this._chU2BodyHerzaktionBeschleunigt.Text = "beschleunigt";
            this._chU2BodyHerzaktionBeschleunigt.UseVisualStyleBackColor = true;
            // 
            // _chU2BodyHerzaktionUnregelmaessig
            // 
            this._chU2BodyHerzaktionUnregelmaessig.AutoSize = true;
            this._chU2BodyHerzaktionUnregelmaessig.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyHerzaktionUnregelmaessig", true));
            this._chU2BodyHerzaktionUnregelmaessig.Location = new System.Drawing.Point(120, 85);
            this._chU2BodyHerzaktionUnregelmaessig.Name = "_chU2BodyHerzaktionUnregelmaessig";
            this._chU2BodyHerzaktionUnregelmaessig.Size = new System.Drawing.Size(89, 17);
            this._chU2BodyHerzaktionUnregelmaessig.TabIndex = 6;
            this._chU2BodyHerzaktionUnregelmaessig.Text = "unregelmäßig";
            this._chU2BodyHerzaktionUnregelmaessig.UseVisualStyleBackColor = true;
            // 
            // BHalsU2UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU2BodyHerzaktionUnregelmaessig);
            this.Controls.Add(this._chU2BodyHerzaktionVerlangsamt);
            this.Controls.Add(this._chU2BodyHerzaktionBeschleunigt);
            this.Controls.Add(this._chU2BodyFemoralispulsFehlt);
            this.Controls.Add(this._chU2BodyHerzaktion);
            this.Controls.Add(this._chU2BodyHerzgeraeusch);
            this.Controls.Add(this._chU2BodyStruma);
            this.Controls.Add(this._chU2BodyStridor);
            this.Name = "BHalsU2UC";
            this.Size = new System.Drawing.Size(210, 122);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal BindingSource bindingSource1;
        private CheckBox _chU2BodyStridor;
        private CheckBox _chU2BodyStruma;
        private CheckBox _chU2BodyHerzgeraeusch;
        private CheckBox _chU2BodyHerzaktion;
        private CheckBox _chU2BodyFemoralispulsFehlt;
        private CheckBox _chU2BodyHerzaktionVerlangsamt;
        private CheckBox _chU2BodyHerzaktionBeschleunigt;
        private CheckBox _chU2BodyHerzaktionUnregelmaessig;
    }
}

using Dorrezo.Evlerio.Client.Services;
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class BErhobeneBefundeU3UC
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
            this._chU3BodyUntergewicht = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU3BodyUebergewicht = new System.Windows.Forms.CheckBox();
            this._chU3BodyDisproportion = new System.Windows.Forms.CheckBox();
            this._chU3BodyAuffaellGesichtsausdruck = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU3BodyUntergewicht
            // 
            this._chU3BodyUntergewicht.AutoSize = true;
            this._chU3BodyUntergewicht.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyUntergewicht", true));
            this._chU3BodyUntergewicht.Location = new System.Drawing.Point(0, 0);
            this._chU3BodyUntergewicht.Name = "_chU3BodyUntergewicht";
            this._chU3BodyUntergewicht.Size = new System.Drawing.Size(89, 17);
            this._chU3BodyUntergewicht.TabIndex = 0;
            this._chU3BodyUntergewicht.Text = "Untergewicht";
            this._chU3BodyUntergewicht.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U3BO);
            // 
            // _chU3BodyUebergewicht
            // 
            this._chU3BodyUebergewicht.AutoSize = true;
            this._chU3BodyUebergewicht.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyUebergewicht", true));
            this._chU3BodyUebergewicht.Location = new System.Drawing.Point(0, 17);
            this._chU3BodyUebergewicht.Name = "_chU3BodyUebergewicht";
            this._chU3BodyUebergewicht.Size = new System.Drawing.Size(86, 17);
            this._chU3BodyUebergewicht.TabIndex = 1;
            this._chU3BodyUebergewicht.Text = "Übergewicht";
            this._chU3BodyUebergewicht.UseVisualStyleBackColor = true;
            // 
            // _chU3BodyDisproportion
            // 
            this._chU3BodyDisproportion.AutoSize = true;
            this._chU3BodyDisproportion.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyDisproportion", true));
            this._chU3BodyDisproportion.Location = new System.Drawing.Point(0, 34);
            this._chU3BodyDisproportion.Name = "_chU3BodyDisproportion";
            this._chU3BodyDisproportion.Size = new System.Drawing.Size(88, 17);
            this._chU3BodyDisproportion.TabIndex = 2;
            this._chU3BodyDisproportion.Text = "Disproportion";
            this._chU3BodyDisproportion.UseVisualStyleBackColor = true;
            // 
            // _chU3BodyAuffaellGesichtsausdruck
            // 
            this._chU3BodyAuffaellGesichtsausdruck.AutoSize = true;
            this._chU3BodyAuffaellGesichtsausdruck.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyAuffaellGesichtsausdruck", true));
            this._chU3BodyAuffaellGesichtsausdruck.Location = new System.Drawing.Point(0, 51);
            this._chU3BodyAuffaellGesichtsausdruck.Name = "_chU3BodyAuffaellGesichtsausdruck";
            this._chU3BodyAuffaellGesichtsausdruck.Size = new System.Drawing.Size(145, 17);
            this._chU3BodyAuffaellGesichtsausdruck.TabIndex = 3;
            this._chU3BodyAuffaellGesichtsausdruck.Text = "auffäll. Gesichtsausdruck";
            this._chU3BodyAuffaellGesichtsausdruck.UseVisualStyleBackColor = true;
            // 
            // BErhobeneBefundeU3UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU3BodyAuffaellGesichtsausdruck);
            this.Controls.Add(this._chU3BodyDisproportion);
            this.Controls.Add(this._chU3BodyUebergewicht);
            this.Controls.Add(this._chU3BodyUntergewicht);
            this.Name = "BErhobeneBefundeU3UC";
            this.Size = new System.Drawing.Size(210, 68);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox _chU3BodyUntergewicht;
        private System.Windows.Forms.CheckBox _chU3BodyUebergewicht;
        private System.Windows.Forms.CheckBox _chU3BodyDisproportion;
        private System.Windows.Forms.CheckBox _chU3BodyAuffaellGesichtsausdruck;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class BErhobeneBefundeU2UC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox _chU2BodyUntergewicht;
        private System.Windows.Forms.CheckBox _chU2BodyUebergewicht;
        private System.Windows.Forms.CheckBox _chU2BodyDisproportion;
        private System.Windows.Forms.CheckBox _chU2BodyAuffaellGesichtsausdruck;
        internal System.Windows.Forms.BindingSource bindingSource1;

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
            this._chU2BodyUntergewicht = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource( this.components );
            this._chU2BodyUebergewicht = new System.Windows.Forms.CheckBox();
            this._chU2BodyDisproportion = new System.Windows.Forms.CheckBox();
            this._chU2BodyAuffaellGesichtsausdruck = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // _chU2BodyUntergewicht
            this._chU2BodyUntergewicht.AutoSize = true;
            this._chU2BodyUntergewicht.DataBindings.Add( new System.Windows.Forms.Binding( "CheckState", this.bindingSource1, "U2BodyUntergewicht", true ) );
            this._chU2BodyUntergewicht.Location = new System.Drawing.Point( 0, 0 );
            this._chU2BodyUntergewicht.Name = "_chU2BodyUntergewicht";
            this._chU2BodyUntergewicht.Size = new System.Drawing.Size( 89, 17 );
            this._chU2BodyUntergewicht.TabIndex = 0;
            this._chU2BodyUntergewicht.Text = "Untergewicht";
            this._chU2BodyUntergewicht.UseVisualStyleBackColor = true;
            // bindingSource1
            this.bindingSource1.DataSource = typeof( Dorrezo.Evlerio.Beo.MutterKindPaket.U2BO );
            // _chU2BodyUebergewicht
            this._chU2BodyUebergewicht.AutoSize = true;
            this._chU2BodyUebergewicht.DataBindings.Add( new System.Windows.Forms.Binding( "CheckState", this.bindingSource1, "U2BodyUebergewicht", true ) );
            this._chU2BodyUebergewicht.Location = new System.Drawing.Point( 0, 17 );
            this._chU2BodyUebergewicht.Name = "_chU2BodyUebergewicht";
            this._chU2BodyUebergewicht.Size = new System.Drawing.Size( 86, 17 );
            this._chU2BodyUebergewicht.TabIndex = 1;
            this._chU2BodyUebergewicht.Text = "Übergewicht";
            this._chU2BodyUebergewicht.UseVisualStyleBackColor = true;
            // _chU2BodyDisproportion
            this._chU2BodyDisproportion.AutoSize = true;
            this._chU2BodyDisproportion.DataBindings.Add( new System.Windows.Forms.Binding( "CheckState", this.bindingSource1, "U2BodyDisproportion", true ) );
            this._chU2BodyDisproportion.Location = new System.Drawing.Point( 0, 34 );
            this._chU2BodyDisproportion.Name = "_chU2BodyDisproportion";
            this._chU2BodyDisproportion.Size = new System.Drawing.Size( 88, 17 );
            this._chU2BodyDisproportion.TabIndex = 2;
            this._chU2BodyDisproportion.Text = "Disproportion";
            this._chU2BodyDisproportion.UseVisualStyleBackColor = true;
            // _chU2BodyAuffaellGesichtsausdruck
            this._chU2BodyAuffaellGesichtsausdruck.AutoSize = true;
            this._chU2BodyAuffaellGesichtsausdruck.DataBindings.Add( new System.Windows.Forms.Binding( "CheckState", this.bindingSource1, "U2BodyAuffaellGesichtsausdruck", true ) );
            this._chU2BodyAuffaellGesichtsausdruck.Location = new System.Drawing.Point( 0, 51 );
            this._chU2BodyAuffaellGesichtsausdruck.Name = "_chU2BodyAuffaellGesichtsausdruck";
            this._chU2BodyAuffaellGesichtsausdruck.Size = new System.Drawing.Size( 145, 17 );
            this._chU2BodyAuffaellGesichtsausdruck.TabIndex = 3;
            this._chU2BodyAuffaellGesichtsausdruck.Text = "auffäll. Gesichtsausdruck";
            this._chU2BodyAuffaellGesichtsausdruck.UseVisualStyleBackColor = true;
            // BErhobeneBefundeU2UC
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this._chU2BodyAuffaellGesichtsausdruck );
            this.Controls.Add( this._chU2BodyDisproportion );
            this.Controls.Add( this._chU2BodyUebergewicht );
            this.Controls.Add( this._chU2BodyUntergewicht );
            this.Name = "BErhobeneBefundeU2UC";
            this.Size = new System.Drawing.Size( 210, 68 );
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion
    }
}

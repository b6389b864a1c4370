namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class SchaedelU2UC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox _chU2BodyMikrocephalie;
        private System.Windows.Forms.CheckBox _chU2BodyMakrocephalie;
        private System.Windows.Forms.CheckBox _chU2BodyAuffaelligeKopfform;
        private System.Windows.Forms.CheckBox _chU2BodyFontanelle;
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
            this._chU2BodyMikrocephalie = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource( this.components );
            this._chU2BodyMakrocephalie = new System.Windows.Forms.CheckBox();
            this._chU2BodyAuffaelligeKopfform = new System.Windows.Forms.CheckBox();
            this._chU2BodyFontanelle = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // _chU2BodyMikrocephalie
            this._chU2BodyMikrocephalie.AutoSize = true;
            this._chU2BodyMikrocephalie.DataBindings.Add( new System.Windows.Forms.Binding( "CheckState", this.bindingSource1, "U2BodyMikrocephalie", true ) );
            this._chU2BodyMikrocephalie.Location = new System.Drawing.Point( 0, 0 );
            this._chU2BodyMikrocephalie.Name = "_chU2BodyMikrocephalie";
            this._chU2BodyMikrocephalie.Size = new System.Drawing.Size( 92, 17 );
            this._chU2BodyMikrocephalie.TabIndex = 0;
            this._chU2BodyMikrocephalie.Text = "Mikrocephalie";
            this._chU2BodyMikrocephalie.UseVisualStyleBackColor = true;
            // bindingSource1
            this.bindingSource1.DataSource = typeof( Dorrezo.Evlerio.Beo.MutterKindPaket.U2BO );
            // _chU2BodyMakrocephalie
            this._chU2BodyMakrocephalie.AutoSize = true;
            this._chU2BodyMakrocephalie.DataBindings.Add( new System.Windows.Forms.Binding( "CheckState", this.bindingSource1, "U2BodyMakrocephalie", true ) );
            this._chU2BodyMakrocephalie.Location = new System.Drawing.Point( 0, 17 );
            this._chU2BodyMakrocephalie.Name = "_chU2BodyMakrocephalie";
            this._chU2BodyMakrocephalie.Size = new System.Drawing.Size( 96, 17 );
            this._chU2BodyMakrocephalie.TabIndex = 1;
            this._chU2BodyMakrocephalie.Text = "Makrocephalie";
            this._chU2BodyMakrocephalie.UseVisualStyleBackColor = true;
            // _chU2BodyAuffaelligeKopfform
            this._chU2BodyAuffaelligeKopfform.AutoSize = true;
            this._chU2BodyAuffaelligeKopfform.DataBindings.Add( new System.Windows.Forms.Binding( "CheckState", this.bindingSource1, "U2BodyAuffaelligeKopfform", true ) );
            this._chU2BodyAuffaelligeKopfform.Location = new System.Drawing.Point( 0, 34 );
            this._chU2BodyAuffaelligeKopfform.Name = "_chU2BodyAuffaelligeKopfform";
            this._chU2BodyAuffaelligeKopfform.Size = new System.Drawing.Size( 114, 17 );
            this._chU2BodyAuffaelligeKopfform.TabIndex = 2;
            this._chU2BodyAuffaelligeKopfform.Text = "Auffällige Kopfform";
            this._chU2BodyAuffaelligeKopfform.UseVisualStyleBackColor = true;
            // _chU2BodyFontanelle
            this._chU2BodyFontanelle.AutoSize = true;
            this._chU2BodyFontanelle.DataBindings.Add( new System.Windows.Forms.Binding( "CheckState", this.bindingSource1, "U2BodyFontanelle", true ) );
            this._chU2BodyFontanelle.Location = new System.Drawing.Point( 0, 51 );
            this._chU2BodyFontanelle.Name = "_chU2BodyFontanelle";
            this._chU2BodyFontanelle.Size = new System.Drawing.Size( 140, 30 );
            this._chU2BodyFontanelle.TabIndex = 3;
            this._chU2BodyFontanelle.Text = "Fontanelle geschlossen \r\noder vorgewölbt";
            this._chU2BodyFontanelle.UseVisualStyleBackColor = true;
            // SchaedelU2UC
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this._chU2BodyFontanelle );
            this.Controls.Add( this._chU2BodyAuffaelligeKopfform );
            this.Controls.Add( this._chU2BodyMakrocephalie );
            this.Controls.Add( this._chU2BodyMikrocephalie );
            this.Name = "SchaedelU2UC";
            this.Size = new System.Drawing.Size( 210, 83 );
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion
    }
}

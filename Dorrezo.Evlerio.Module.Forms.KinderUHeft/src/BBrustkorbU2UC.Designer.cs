namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class BBrustkorbU2UC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox _chU2BodySchluesselbeinbruch;
        private System.Windows.Forms.CheckBox _chU2BodyFehlhaltung;
        private System.Windows.Forms.CheckBox _chU2BodyDeformierung;
        private System.Windows.Forms.CheckBox _chU2BodySpaltbildung;
        private System.Windows.Forms.CheckBox _chU2BodySchluesselbeinbruchLinks;
        private System.Windows.Forms.CheckBox _chU2BodySchluesselbeinbruchRechts;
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
            this._chU2BodySchluesselbeinbruch = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource( this.components );
            this._chU2BodyFehlhaltung = new System.Windows.Forms.CheckBox();
            this._chU2BodyDeformierung = new System.Windows.Forms.CheckBox();
            this._chU2BodySpaltbildung = new System.Windows.Forms.CheckBox();
            this._chU2BodySchluesselbeinbruchLinks = new System.Windows.Forms.CheckBox();
            this._chU2BodySchluesselbeinbruchRechts = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // _chU2BodySchluesselbeinbruch
            this._chU2BodySchluesselbeinbruch.AutoSize = true;
            this._chU2BodySchluesselbeinbruch.DataBindings.Add( new System.Windows.Forms.Binding( "CheckState", this.bindingSource1, "U2BodySchluesselbeinbruch", true ) );
            this._chU2BodySchluesselbeinbruch.Location = new System.Drawing.Point( 0, 0 );
            this._chU2BodySchluesselbeinbruch.Name = "_chU2BodySchluesselbeinbruch";
            this._chU2BodySchluesselbeinbruch.Size = new System.Drawing.Size( 118, 17 );
            this._chU2BodySchluesselbeinbruch.TabIndex = 0;
            this._chU2BodySchluesselbeinbruch.Text = "Schlüsselbeinbruch";
            this._chU2BodySchluesselbeinbruch.UseVisualStyleBackColor = true;
            this._chU2BodySchluesselbeinbruch.CheckedChanged += new System.EventHandler( this._chU2BodySchluesselbeinbruch_CheckedChanged );
            // bindingSource1
            this.bindingSource1.DataSource = typeof( Dorrezo.Evlerio.Beo.MutterKindPaket.U2BO );
            // _chU2BodyFehlhaltung
            this._chU2BodyFehlhaltung.AutoSize = true;
            this._chU2BodyFehlhaltung.DataBindings.Add( new System.Windows.Forms.Binding( "CheckState", this.bindingSource1, "U2BodyFehlhaltung", true ) );
            this._chU2BodyFehlhaltung.Location = new System.Drawing.Point( 0, 17 );
            this._chU2BodyFehlhaltung.Name = "_chU2BodyFehlhaltung";
            this._chU2BodyFehlhaltung.Size = new System.Drawing.Size( 81, 17 );
            this._chU2BodyFehlhaltung.TabIndex = 3;
            this._chU2BodyFehlhaltung.Text = "Fehlhaltung";
            this._chU2BodyFehlhaltung.UseVisualStyleBackColor = true;
            // _chU2BodyDeformierung
            this._chU2BodyDeformierung.AutoSize = true;
            this._chU2BodyDeformierung.DataBindings.Add( new System.Windows.Forms.Binding( "CheckState", this.bindingSource1, "U2BodyDeformierung", true ) );
            this._chU2BodyDeformierung.Location = new System.Drawing.Point( 0, 34 );
            this._chU2BodyDeformierung.Name = "_chU2BodyDeformierung";
            this._chU2BodyDeformierung.Size = new System.Drawing.Size( 89, 17 );
            this._chU2BodyDeformierung.TabIndex = 4;
            this._chU2BodyDeformierung.Text = "Deformierung";
            this._chU2BodyDeformierung.UseVisualStyleBackColor = true;
            // _chU2BodySpaltbildung
            this._chU2BodySpaltbildung.AutoSize = true;
            this._chU2BodySpaltbildung.DataBindings.Add( new System.Windows.Forms.Binding( "CheckState", this.bindingSource1, "U2BodySpaltbildung", true ) );
            this._chU2BodySpaltbildung.Location = new System.Drawing.Point( 0, 51 );
            this._chU2BodySpaltbildung.Name = "_chU2BodySpaltbildung";
            this._chU2BodySpaltbildung.Size = new System.Drawing.Size( 84, 17 );
            this._chU2BodySpaltbildung.TabIndex = 5;
            this._chU2BodySpaltbildung.Text = "Spaltbildung";
            this._chU2BodySpaltbildung.UseVisualStyleBackColor = true;
            // _chU2BodySchluesselbeinbruchLinks
            this._chU2BodySchluesselbeinbruchLinks.AutoSize = true;
            this._chU2BodySchluesselbeinbruchLinks.DataBindings.Add( new System.Windows.Forms.Binding( "CheckState", this.bindingSource1, "U2BodySchluesselbeinbruchLinks", true ) );
            this._chU2BodySchluesselbeinbruchLinks.Location = new System.Drawing.Point( 180, 0 );
            this._chU2BodySchluesselbeinbruchLinks.Name = "_chU2BodySchluesselbeinbruchLinks";
            this._chU2BodySchluesselbeinbruchLinks.Size = new System.Drawing.Size( 33, 17 );
            this._chU2BodySchluesselbeinbruchLinks.TabIndex = 2;
            this._chU2BodySchluesselbeinbruchLinks.Text = "li.";
            this._chU2BodySchluesselbeinbruchLinks.UseVisualStyleBackColor = true;
            // _chU2BodySchluesselbeinbruchRechts
            this._chU2BodySchluesselbeinbruchRechts.AutoSize = true;
            this._chU2BodySchluesselbeinbruchRechts.DataBindings.Add( new System.Windows.Forms.Binding( "CheckState", this.bindingSource1, "U2BodySchluesselbeinbruchRechts", true ) );
            this._chU2BodySchluesselbeinbruchRechts.Location = new System.Drawing.Point( 140, 0 );
            this._chU2BodySchluesselbeinbruchRechts.Name = "_chU2BodySchluesselbeinbruchRechts";
            this._chU2BodySchluesselbeinbruchRechts.Size = new System.Drawing.Size( 38, 17 );
            this._chU2BodySchluesselbeinbruchRechts.TabIndex = 1;
            this._chU2BodySchluesselbeinbruchRechts.Text = "re.";
            this._chU2BodySchluesselbeinbruchRechts.UseVisualStyleBackColor = true;
            // BBrustkorbU2UC
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this._chU2BodySchluesselbeinbruchRechts );
            this.Controls.Add( this._chU2BodySchluesselbeinbruchLinks );
            this.Controls.Add( this._chU2BodySpaltbildung );
            this.Controls.Add( this._chU2BodyDeformierung );
            this.Controls.Add( this._chU2BodyFehlhaltung );
            this.Controls.Add( this._chU2BodySchluesselbeinbruch );
            this.Name = "BBrustkorbU2UC";
            this.Size = new System.Drawing.Size( 210, 68 );
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion
    }
}

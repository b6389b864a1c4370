namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class VorausgegangeneSchwangerschaftHeadUC : TableHeaderUC
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label _ulVorausgegangeneSSHeaderJahr;
        private System.Windows.Forms.Label _ulVorausgegangeneSSHeaderSSDauer;
        private System.Windows.Forms.Label _ulVorausgegangeneSSHeaderGeschlecht;
        private System.Windows.Forms.Label _ulVorausgegangeneSSHeaderKindsgewicht;
        private System.Windows.Forms.Label _ulVorausgegangeneSSHeaderSchwangerschaftsverlauf;
        private System.Windows.Forms.Label _ulVorausgegangeneSSHeaderKomplikationen;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label _ulVorausgegangeneSSHeaderAusgang;

        public VorausgegangeneSchwangerschaftHeadUC()
        {
            this.InitializeComponent();
        }

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( this.components != null ) )
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._ulVorausgegangeneSSHeaderJahr = new System.Windows.Forms.Label();
            this._ulVorausgegangeneSSHeaderSSDauer = new System.Windows.Forms.Label();
            this._ulVorausgegangeneSSHeaderGeschlecht = new System.Windows.Forms.Label();
            this._ulVorausgegangeneSSHeaderKindsgewicht = new System.Windows.Forms.Label();
            this._ulVorausgegangeneSSHeaderSchwangerschaftsverlauf = new System.Windows.Forms.Label();
            this._ulVorausgegangeneSSHeaderKomplikationen = new System.Windows.Forms.Label();
            this._ulVorausgegangeneSSHeaderAusgang = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip( this.components );
            this.SuspendLayout();
            // 
            // _ulVorausgegangeneSSHeaderJahr
            // 
            this._ulVorausgegangeneSSHeaderJahr.AutoSize = true;
            this._ulVorausgegangeneSSHeaderJahr.Location = new System.Drawing.Point( 9, 3 );
            this._ulVorausgegangeneSSHeaderJahr.Name = "_ulVorausgegangeneSSHeaderJahr";
            this._ulVorausgegangeneSSHeaderJahr.Size = new System.Drawing.Size( 27, 13 );
            this._ulVorausgegangeneSSHeaderJahr.TabIndex = 87;
            this._ulVorausgegangeneSSHeaderJahr.Text = "Jahr";
            this.toolTip1.SetToolTip( this._ulVorausgegangeneSSHeaderJahr, "Jahr" );
            // 
            // _ulVorausgegangeneSSHeaderSSDauer
            // 
            this._ulVorausgegangeneSSHeaderSSDauer.AutoSize = true;
            this._ulVorausgegangeneSSHeaderSSDauer.Location = new System.Drawing.Point( 81, 3 );
            this._ulVorausgegangeneSSHeaderSSDauer.Name = "_ulVorausgegangeneSSHeaderSSDauer";
            this._ulVorausgegangeneSSHeaderSSDauer.Size = new System.Drawing.Size( 68, 13 );
            this._ulVorausgegangeneSSHeaderSSDauer.TabIndex = 86;
            this._ulVorausgegangeneSSHeaderSSDauer.Text = "Dauer (W/T)";
            this.toolTip1.SetToolTip( this._ulVorausgegangeneSSHeaderSSDauer, "Schwangerschaftsdauer in Wochen/Tagen" );
            // 
            // _ulVorausgegangeneSSHeaderGeschlecht
            // 
            this._ulVorausgegangeneSSHeaderGeschlecht.AutoSize = true;
            this._ulVorausgegangeneSSHeaderGeschlecht.Location = new System.Drawing.Point( 166, 3 );
            this._ulVorausgegangeneSSHeaderGeschlecht.Name = "_ulVorausgegangeneSSHeaderGeschlecht";
            this._ulVorausgegangeneSSHeaderGeschlecht.Size = new System.Drawing.Size( 61, 13 );
            this._ulVorausgegangeneSSHeaderGeschlecht.TabIndex = 86;
            this._ulVorausgegangeneSSHeaderGeschlecht.Text = "Geschlecht";
            this.toolTip1.SetToolTip( this._ulVorausgegangeneSSHeaderGeschlecht, "Geschlecht des Kindes" );
            // 
            // _ulVorausgegangeneSSHeaderKindsgewicht
            // 
            this._ulVorausgegangeneSSHeaderKindsgewicht.AutoSize = true;
            this._ulVorausgegangeneSSHeaderKindsgewicht.Location = new System.Drawing.Point( 225, 3 );
            this._ulVorausgegangeneSSHeaderKindsgewicht.Name = "_ulVorausgegangeneSSHeaderKindsgewicht";
            this._ulVorausgegangeneSSHeaderKindsgewicht.Size = new System.Drawing.Size( 85, 13 );
            this._ulVorausgegangeneSSHeaderKindsgewicht.TabIndex = 86;
            this._ulVorausgegangeneSSHeaderKindsgewicht.Text = "Kindsgewicht (g)";
            this.toolTip1.SetToolTip( this._ulVorausgegangeneSSHeaderKindsgewicht, "Kindsgewicht (g)" );
            // 
            // _ulVorausgegangeneSSHeaderSchwangerschaftsverlauf
            // 
            this._ulVorausgegangeneSSHeaderSchwangerschaftsverlauf.AutoSize = true;
            this._ulVorausgegangeneSSHeaderSchwangerschaftsverlauf.Location = new System.Drawing.Point( 308, 3 );
            this._ulVorausgegangeneSSHeaderSchwangerschaftsverlauf.Name = "_ulVorausgegangeneSSHeaderSchwangerschaftsverlauf";
            this._ulVorausgegangeneSSHeaderSchwangerschaftsverlauf.Size = new System.Drawing.Size( 127, 13 );
            this._ulVorausgegangeneSSHeaderSchwangerschaftsverlauf.TabIndex = 86;
            this._ulVorausgegangeneSSHeaderSchwangerschaftsverlauf.Text = "Schwangerschaftsverlauf";
            this.toolTip1.SetToolTip( this._ulVorausgegangeneSSHeaderSchwangerschaftsverlauf, "Schwangerschaftsverlauf" );
            // 
            // _ulVorausgegangeneSSHeaderKomplikationen
            // 
            this._ulVorausgegangeneSSHeaderKomplikationen.AutoSize = true;
            this._ulVorausgegangeneSSHeaderKomplikationen.Location = new System.Drawing.Point( 432, 3 );
            this._ulVorausgegangeneSSHeaderKomplikationen.Name = "_ulVorausgegangeneSSHeaderKomplikationen";
            this._ulVorausgegangeneSSHeaderKomplikationen.Size = new System.Drawing.Size( 124, 13 );
            this._ulVorausgegangeneSSHeaderKomplikationen.TabIndex = 86;
            this._ulVorausgegangeneSSHeaderKomplikationen.Text = "Anmerkungen / Komplik.";
            this.toolTip1.SetToolTip( this._ulVorausgegangeneSSHeaderKomplikationen, "Anmerkungen und Komplikationen" );
            // 
            // _ulVorausgegangeneSSHeaderAusgang
            // 
            this._ulVorausgegangeneSSHeaderAusgang.AutoSize = true;
            this._ulVorausgegangeneSSHeaderAusgang.Location = new System.Drawing.Point( 629, 3 );
            this._ulVorausgegangeneSSHeaderAusgang.Name = "_ulVorausgegangeneSSHeaderAusgang";
            this._ulVorausgegangeneSSHeaderAusgang.Size = new System.Drawing.Size( 100, 13 );
            this._ulVorausgegangeneSSHeaderAusgang.TabIndex = 86;
            this._ulVorausgegangeneSSHeaderAusgang.Text = "Ausgang der Schw.";
            this.toolTip1.SetToolTip( this._ulVorausgegangeneSSHeaderAusgang, "Ausgang der Schwangerschaft" );
            // 
            // VorausgegangeneSchwangerschaftHeadUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.Controls.Add( this._ulVorausgegangeneSSHeaderJahr );
            this.Controls.Add( this._ulVorausgegangeneSSHeaderAusgang );
            this.Controls.Add( this._ulVorausgegangeneSSHeaderKomplikationen );
            this.Controls.Add( this._ulVorausgegangeneSSHeaderSchwangerschaftsverlauf );
            this.Controls.Add( this._ulVorausgegangeneSSHeaderKindsgewicht );
            this.Controls.Add( this._ulVorausgegangeneSSHeaderGeschlecht );
            this.Controls.Add( this._ulVorausgegangeneSSHeaderSSDauer );
            this.Name = "VorausgegangeneSchwangerschaftHeadUC";
            this.Size = new System.Drawing.Size( 753, 20 );
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion
    }
}

/*
 * Displays the VSDM proof state of one health card (KVK) in a small WinForms group box. Setting
 * the eGK property stores the card and calls ShowStatus. ShowStatus first resets the display
 * through ClearContents. It then picks the best VSDM data container for the card's quarter and
 * chooses an icon and instruction text. The choice depends on whether the update timestamp falls
 * in that quarter and on the status code. Finally it fills the status and detail labels and their
 * tooltips.
 */
#pragma warning disable 1591

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement
{
    public class VSDMPruefungsnachweisControl : System.Windows.Forms.UserControl
    {
        private const string _NoProofText = "Kein Prüfungsnachweis vorhanden";

        private Dorrezo.Evlerio.Beo.PatientManagement.KVK _eGK;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblStatusIcon;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblStatusDetails;
        private System.Windows.Forms.Label lblHandlungsanweisung;

        public VSDMPruefungsnachweisControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the card; unlike the eGK setter it does not call ShowStatus, so the
        /// designer's "no proof" display remains until ShowStatus is called.
        /// </summary>
        public VSDMPruefungsnachweisControl(Dorrezo.Evlerio.Beo.PatientManagement.KVK eGKToUse) : this()
        {
            _eGK = eGKToUse;
        }

        /// <summary>
        /// Die anzuzeigende Gesundheitskarte; beim Setzen wird der Status neu angezeigt.
        /// </summary>
        public Dorrezo.Evlerio.Beo.PatientManagement.KVK eGK
        {
            get
            {
                return _eGK;
            }
            set
            {
                _eGK = value;
                ShowStatus();
            }
        }

        /// <summary>
        /// Zeigt den Status des VSDM-Prüfungsnachweises der aktuellen Karte an.
        /// </summary>
        public void ShowStatus()
        {
            ClearContents();

            // A null card, or no matching container, leaves the cleared "no proof" display in
            // place.
            if( _eGK == null ) return;

            var vsdmData = Dorrezo.Common.Util.VSDMDataUtil.GetBestVSDMDataContainerFromList( _eGK.VSDMUpdateData, _eGK.Quarter, true );
            if( vsdmData == null ) return;

            // Inside the quarter, status 1 or 2 gets the green check and status 3 to 6 gets the
            // warning icon with an instruction (6 has its own text). Any other status keeps the
            // icon set by ClearContents, but the status labels are still filled below.
            if( Dorrezo.Evlerio.Beo.Common.Quarter.IsInQuarter( _eGK.Quarter, vsdmData.TimeStampVSDUpdate ) )
            {
                if( vsdmData.StatusVSDUpdate == 1 || vsdmData.StatusVSDUpdate == 2 )
                {
                    lblStatusIcon.Image = Dorrezo.Evlerio.Win.ScheinStateImage.GreenCheckMark;
                    lblHandlungsanweisung.Text = string.Empty;
                }
                else if( vsdmData.StatusVSDUpdate > 2 && vsdmData.StatusVSDUpdate < 7 )
                {
                    lblStatusIcon.Image = IR.ausrufezeichen_16x16;

                    string instruction;
                    if( vsdmData.StatusVSDUpdate != 6 )
                    {
                        instruction = "Bitte Onlineprüfung beim nächsten Besuch im Quartal erneut durchführen!";
                    }
                    else
                    {
                        instruction = "Die Online-Prüfung konnte aufgrund von längerer Nichterreichbarkeit der Telematik-Infrastruktur nicht durchgeführt werden. Bitte ergreifen Sie Maßnahmen, um den Fehler zu analysieren und zu beseitigen!";
                    }
                    lblHandlungsanweisung.Text = instruction;
                    toolTip1.SetToolTip( lblHandlungsanweisung, instruction );
                }
            }
            else
            {
                // Outside the quarter the clock icon and a renewal instruction are shown
                // regardless of the status code.
                lblStatusIcon.Image = IR.ausrufezeichen__Clock_16x16;
                toolTip1.SetToolTip( lblStatusIcon, "Prüfungsnachweis ist veraltet" );
                string instruction = "Bitte Onlineprüfung erneut durchführen!";
                lblHandlungsanweisung.Text = instruction;
                toolTip1.SetToolTip( lblHandlungsanweisung, instruction );
            }

            // Each label's tooltip repeats its text, so text shortened by the label width can
            // still be read in full.
            string statusText = vsdmData.ToString();
            lblStatus.Text = statusText;
            toolTip1.SetToolTip( lblStatus, statusText );
            lblStatusDetails.Text = vsdmData.DetailText;
            toolTip1.SetToolTip( lblStatusDetails, vsdmData.DetailText );
        }

        /// <summary>
        /// Setzt die Anzeige auf "kein Prüfungsnachweis" zurück.
        /// </summary>
        public void ClearContents()
        {
            // Removes the tooltips from the previous card so they do not remain on labels that are
            // now empty.
            toolTip1.RemoveAll();
            lblStatusIcon.Image = global::Dorrezo.Evlerio.Module.Patient.StringResources.SR.Status_Missed;
            lblStatus.Text = _NoProofText;
            lblStatusDetails.Text = string.Empty;
            lblHandlungsanweisung.Text = string.Empty;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip( this.components );
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblStatusDetails = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblStatusIcon = new System.Windows.Forms.Label();
            this.lblHandlungsanweisung = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add( this.lblStatusDetails );
            this.groupBox1.Controls.Add( this.lblStatus );
            this.groupBox1.Controls.Add( this.lblStatusIcon );
            this.groupBox1.Controls.Add( this.lblHandlungsanweisung );
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point( 0, 0 );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size( 240, 76 );
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "VSDM-Prüfungsnachweis";
            // 
            // lblStatusDetails
            // 
            this.lblStatusDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatusDetails.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.lblStatusDetails.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblStatusDetails.Location = new System.Drawing.Point( 23, 32 );
            this.lblStatusDetails.Name = "lblStatusDetails";
            this.lblStatusDetails.Size = new System.Drawing.Size( 214, 25 );
            this.lblStatusDetails.TabIndex = 2;
            this.lblStatusDetails.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoEllipsis = true;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStatus.ImageKey = "(Keine)";
            this.lblStatus.Location = new System.Drawing.Point( 23, 16 );
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size( 214, 16 );
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Kein Prüfungsnachweis vorhanden";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStatusIcon
            // 
            this.lblStatusIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblStatusIcon.Image = global::Dorrezo.Evlerio.Module.Patient.StringResources.SR.Status_Missed;
            this.lblStatusIcon.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblStatusIcon.ImageKey = "NoStatus";
            this.lblStatusIcon.Location = new System.Drawing.Point( 3, 16 );
            this.lblStatusIcon.Name = "lblStatusIcon";
            this.lblStatusIcon.Size = new System.Drawing.Size( 20, 41 );
            this.lblStatusIcon.TabIndex = 1;
            // 
            // lblHandlungsanweisung
            // 
            this.lblHandlungsanweisung.AutoEllipsis = true;
            this.lblHandlungsanweisung.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblHandlungsanweisung.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHandlungsanweisung.ImageKey = "(Keine)";
            this.lblHandlungsanweisung.Location = new System.Drawing.Point( 3, 57 );
            this.lblHandlungsanweisung.Name = "lblHandlungsanweisung";
            this.lblHandlungsanweisung.Size = new System.Drawing.Size( 234, 16 );
            this.lblHandlungsanweisung.TabIndex = 3;
            this.lblHandlungsanweisung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // VSDMPruefungsnachweisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.groupBox1 );
            this.Name = "VSDMPruefungsnachweisControl";
            this.Size = new System.Drawing.Size( 240, 76 );
            this.groupBox1.ResumeLayout( false );
            this.ResumeLayout( false );

        }
        #endregion
    }
}

#pragma warning restore 1591

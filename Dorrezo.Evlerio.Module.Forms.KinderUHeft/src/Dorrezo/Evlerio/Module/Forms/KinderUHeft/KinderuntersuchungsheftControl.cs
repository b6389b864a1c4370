/*
 * Hosts one child-health record business object in a zoomable WinForms control: the constructor
 * takes the object and builds an inner user control for it. A Resize handler asks that inner
 * control to fit itself to this control. ZoomFit scales the shown content so it fits the parent's
 * width.
 */
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft
{
    public class KinderuntersuchungsheftControl : Dorrezo.Evlerio.Win.FormControls.ZoomableControl
    {

        #region members

        /// <summary>
        /// Set once in the constructor and never null afterwards, because the constructor rejects
        /// null.
        /// </summary>
        private KinderuntersuchungsheftBO _Documentation = null;

		private Expander _Expander = null;
        private KinderuntersuchungsheftUC _MainUC = null;

        #endregion

        #region Overrides

        /// <summary>
        /// Scales so the content is 50 pixels narrower than the parent, using the expander's top
        /// control and falling back to the main user control. For example, a parent width of 550
        /// and a control width of 600 give 500/600 = 0.8333, which is rounded to 0.83.
        /// </summary>
        public override void ZoomFit()
        {
            var control = _Expander.TopControl ?? _MainUC;
            if ( control == null ) return;
            double factor = ( Parent.Width - 50 )/ (double)control.Width;
			factor = Math.Round( factor, 2 );
			ChangeControlSizeRelative( factor );
        }

        #endregion

        #region Constructors

        public KinderuntersuchungsheftControl( KinderuntersuchungsheftBO pKinderuntersuchungsheft )
        {
            if ( pKinderuntersuchungsheft == null )
            {
                throw new ArgumentNullException( "Kinderuntersuchungsheft" );
            }
            _Documentation = pKinderuntersuchungsheft;

            // InitializeComponent runs before the contained controls are built, so the Resize
            // handler is already wired when the main control is added.
            InitializeComponent();

            // Needs _Documentation to be assigned first, because the main control is built from
            // it.
            InitContainedControls();
        }


        #endregion

        #region Properties
        /// <summary>Represents the KinderuntersuchungsheftBO-Object to this KinderuntersuchungsheftControl</summary>
        public KinderuntersuchungsheftBO Documentation
        {
            get
            {
                return _Documentation;
            }
        }
        #endregion

        #region Methods

        private void InitContainedControls()
        {
            IsZoomable = true;

            _Expander = new Expander();
            _MainUC = new KinderuntersuchungsheftUC( _Documentation );
            Controls.Add( _MainUC );

        }

        private void KinderuntersuchungsheftControl_Resize( object sender, System.EventArgs e )
        {
            // Resize can fire during InitializeComponent, before the main control exists.
            if ( _MainUC != null )
            {
                _MainUC.ResizeToParent();
            }
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                if ( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion


        #region Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            components = new Container();
            AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "KinderuntersuchungsheftControl";
            Resize += new System.EventHandler(KinderuntersuchungsheftControl_Resize);
            ResumeLayout( false );
        }

        #endregion
        #endregion
    }
}

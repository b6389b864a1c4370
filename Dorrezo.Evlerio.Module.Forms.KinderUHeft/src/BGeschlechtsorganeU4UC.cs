using System;
using System.Windows.Forms;


namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public partial class BGeschlechtsorganeU4UC : Mutterpass.UI.ErrorProviderControl
	{
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public BGeschlechtsorganeU4UC() : base()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // enables or disables the right and left checkbox
            EnableDisableHodenhochstand();
        }

	    #endregion

        #region Enable/Disable-Functions for Controls
	    /// <summary>
        /// enables or disables the right and left checkbox
	    /// </summary>
        private void EnableDisableHodenhochstand()
        {
            // Checked is true for both Checked and Indeterminate, so an indeterminate state bound
            // from the record also enables the side boxes.
            if (!(this._chU4BodyHodenhochstand.Checked))
            {
                // if hodenhochstand is not checked, right and left are disabled
                this._chU4BodyHodenhochstandLinks.Enabled = false;
                // Only Enabled changes here, so a side ticked earlier keeps its value in the
                // record while greyed out.
                this._chU4BodyHodenhochstandRechts.Enabled = false;
            }
            else
            {
                // if hodenhochstand is checked, right and left are enabled
                this._chU4BodyHodenhochstandLinks.Enabled = true;
                this._chU4BodyHodenhochstandRechts.Enabled = true;
            }

        }

	    #endregion

        #region Eventhandler

        /// <summary>
        /// The binding writing CheckState also raises this event, so loading a record with this
        /// finding set re-enables the sides after the constructor disabled them.
        /// </summary>
        private void _chU4BodyHodenhochstand_CheckedChanged(object sender, EventArgs e)
        {
            // enables or disables the right and left checkbox
            this.EnableDisableHodenhochstand();
        }


	    #endregion
	}
}

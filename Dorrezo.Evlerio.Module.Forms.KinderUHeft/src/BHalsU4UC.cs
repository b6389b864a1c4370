using System;
using System.Windows.Forms;


namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public partial class BHalsU4UC : Mutterpass.UI.ErrorProviderControl
	{
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public BHalsU4UC() : base()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // enables or disables the subfields for herzaktion
            EnableDisableHerzaktion();
        }

	    #endregion

        #region Enable/Disable-Functions for Controls

	    /// <summary>
	    /// enables or disables the subfields for herzaktion
	    /// </summary>
        private void EnableDisableHerzaktion()
        {
            // Checked is true for Indeterminate as well as Checked, so a bound indeterminate state
            // also enables the rhythm details.
            if (!(this._chU4BodyHerzaktion.Checked))
            {
                // if herzaktion is not checked, all subfields are disabled
                this._chU4BodyHerzaktionBeschleunigt.Enabled = false;
                this._chU4BodyHerzaktionUnregelmaessig.Enabled = false;
                // The detail boxes keep their checked state and bound values while disabled;
                // nothing clears them.
                this._chU4BodyHerzaktionVerlangsamt.Enabled = false;
            }
            else
            {
                // if herzaktion is checked, all subfields are enabled
                this._chU4BodyHerzaktionBeschleunigt.Enabled = true;
                this._chU4BodyHerzaktionUnregelmaessig.Enabled = true;
                this._chU4BodyHerzaktionVerlangsamt.Enabled = true;
            }

        }

	    #endregion

        #region Eventhandler

        /// <summary>
        /// A CheckState pushed by the binding source fires this too, so records loaded after
        /// construction get the right enabled state without another call.
        /// </summary>
        private void _chU4BodyHerzaktion_CheckedChanged(object sender, EventArgs e)
        {
            // enables or disables the subfields for herzaktion
            this.EnableDisableHerzaktion();
        }


	    #endregion
	}
}

/*
 * Shows the U2 hip findings as two main checkboxes, each with a right and a left side checkbox,
 * all bound to U2BO properties through bindingSource1. The side boxes are enabled only while their
 * main box is checked; the constructor sets this once and each main box's CheckedChanged handler
 * sets it again.
 */
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// Summary description for BHueftgelenkeU2UC.
    /// </summary>
    public partial class BHueftgelenkeU2UC : Mutterpass.UI.ErrorProviderControl
    {
        #region Constructor und Dispose

        /// <summary>
        /// Public constructor
        /// </summary>
        public BHueftgelenkeU2UC()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Must come after InitializeComponent, which creates the checkboxes; takes the
            // starting state from whatever Checked holds then.
            this.EnableDisableOrtolani();
            this.EnableDisableAndereDysplasiezeichen();
        }
        #endregion

        #region private helfer Methods
        /// <summary>
        /// Only greys out the li./re. boxes; their Checked values and bound properties stay
        /// unchanged.
        /// </summary>
        private void EnableDisableOrtolani()
        {
            if (!this._chU2BodyOrtolaniZeichPos.Checked)
            {
                this._chU2BodyOrtolaniZeichPosLinks.Enabled = false;
                this._chU2BodyOrtolaniZeichPosRechts.Enabled = false;
            }
            else
            {

                this._chU2BodyOrtolaniZeichPosLinks.Enabled = true;
                this._chU2BodyOrtolaniZeichPosRechts.Enabled = true;
            }            
        }

        private void EnableDisableAndereDysplasiezeichen()
        {
            if (!this._chU2BodyAndereDysplasiezeich.Checked)
            {
                this._chU2BodyAndereDysplasiezeichLinks.Enabled = false;
                this._chU2BodyAndereDysplasiezeichRechts.Enabled = false;
            }
            else
            {

                this._chU2BodyAndereDysplasiezeichLinks.Enabled = true;
                this._chU2BodyAndereDysplasiezeichRechts.Enabled = true;
            }
        }

        /// <summary>
        /// Also runs when the binding writes a CheckState that changes Checked, so loaded data
        /// updates the side boxes.
        /// </summary>
        private void _chU2BodyOrtolaniZeichPos_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableDisableOrtolani();
        }

        private void _chU2BodyAndereDysplasiezeich_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableDisableAndereDysplasiezeichen();
        }
        #endregion

    }
}

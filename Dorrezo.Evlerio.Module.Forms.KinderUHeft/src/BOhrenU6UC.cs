/*
 * Lets the user mark a missing hearing reaction and, only while that box is checked, choose right
 * and/or left. All three checkboxes are bound through CheckState to U6BO properties. The designer
 * part hooks the main box's CheckedChanged to the handler, and the constructor applies the same
 * rule once after the controls are built.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// Summary description for BOhrenU6UC.
    /// </summary>
    public partial class BOhrenU6UC : Mutterpass.UI.ErrorProviderControl
    {
        #region common components

        System.ComponentModel.IContainer components;

        #endregion

        #region constructors

        public BOhrenU6UC()
        {
            // This call is required by the Windows.Forms UserControl Designer.
            InitializeComponent();
            // Without this call the side boxes would stay enabled until the main box first
            // changes.
            EnableDisableHoerreaktion();
        }

        #endregion

        #region Event handlers

        private void EnableDisableHoerreaktion()
        {
            if (_chU6BodyHoerreaktionFehlt.Checked == false)
            {
                _chU6BodyHoerreaktionFehltLinks.Enabled = false;
                _chU6BodyHoerreaktionFehltRechts.Enabled = false;
            }
            else
            {
                _chU6BodyHoerreaktionFehltLinks.Enabled = true;
                _chU6BodyHoerreaktionFehltRechts.Enabled = true;
            }
        }

        /// <summary>
        /// This also fires when data binding pushes a changed value into the main box, so a loaded
        /// record gets a matching enabled state.
        /// </summary>
        private void _chU6BodyHoerreaktionFehlt_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableHoerreaktion();
        }

        #endregion

        #region UserControl overrrides

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns bindingSource1, so disposing it also releases the binding source
            // before the base control is disposed.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

    }
}

/*
 * Shows seven U3 abdomen checkboxes bound by CheckState to U3BO properties through bindingSource1.
 * The hernia side boxes (re., li.) stay usable only while the Hernie box is ticked.
 * EnableDisableHernie sets this once after InitializeComponent and again on every CheckedChanged
 * of that box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	/// <summary>
	/// Summary description for BBauchorganeU3UC.
	/// </summary>
	public partial class BBauchorganeU3UC : Mutterpass.UI.ErrorProviderControl
	{
        #region constructor & dispose
        public BBauchorganeU3UC()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            EnableDisableHernie();

		}
        /// <summary>
        /// Checked is also true for Indeterminate, so an indeterminate Hernie box still enables
        /// both sides. Disabling the sides leaves their ticks and bound values unchanged.
        /// </summary>
        private void EnableDisableHernie()
        {
            if (!_chU3BodyHernie.Checked)
            {
                _chU3BodyHernieLinks.Enabled = false;
                _chU3BodyHernieRechts.Enabled = false;
            }
            else
            {
                _chU3BodyHernieLinks.Enabled = true;
                _chU3BodyHernieRechts.Enabled = true;
            }
        }

        private void _chU3BodyHernie_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableHernie();
        }

        protected override void Dispose(bool disposing)
        {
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

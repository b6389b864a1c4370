/*
 * Shows U5BO-bound check boxes and keeps the left and right boxes enabled only while the
 * Hodenhochstand box is checked. The rule is applied once at construction and again on every
 * change of that box.
 */
using System;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class BGeschlechtsorganeU5UC : Mutterpass.UI.ErrorProviderControl
    {

        public BGeschlechtsorganeU5UC()
        {
            InitializeComponent();

            #region Special Init
            // Must run after InitializeComponent, because the check boxes it reads are null before
            // that call.
            EnableDisableHodenhochstand();
            #endregion
        }

        #region Extra Functions
        /// <summary>
        /// Only Enabled is toggled, so a side box that was checked earlier keeps its checked state
        /// and bound value when disabled.
        /// </summary>
        private void EnableDisableHodenhochstand()
        {
            if (_chU5BodyHodenhochstand.Checked == false)
            {
                _chU5BodyHodenhochstandLinks.Enabled = false;
                _chU5BodyHodenhochstandRechts.Enabled = false;
            }
            else
            {
                _chU5BodyHodenhochstandLinks.Enabled = true;
                _chU5BodyHodenhochstandRechts.Enabled = true;
            }
        }
        private void _chU5BodyHodenhochstand_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableHodenhochstand();
        }
        #endregion

    }
}

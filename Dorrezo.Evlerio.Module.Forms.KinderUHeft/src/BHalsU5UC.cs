/*
 * Shows U5BO-bound check boxes and keeps the three Herzaktion detail boxes enabled only while the
 * Herzaktion box is checked. The rule is applied once after setup and again whenever that box
 * changes, including changes that come through the binding.
 */
using System;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class BHalsU5UC : Mutterpass.UI.ErrorProviderControl
    {

        public BHalsU5UC()
        {
            InitializeComponent();

            #region Special Init
            // Runs after InitializeComponent, because the check boxes it reads are null before
            // that call.
            EnableDisableHerzaktion();
            #endregion
        }

        #region Extra Functions
        /// <summary>
        /// Only Enabled is toggled, so a detail box that was checked earlier keeps its value when
        /// disabled.
        /// </summary>
        private void EnableDisableHerzaktion()
        {
            if (_chU5BodyHerzaktion.Checked == false)
            {
                _chU5BodyHerzaktionBeschleunigt.Enabled = false;
                _chU5BodyHerzaktionUnregelmaessig.Enabled = false;
                _chU5BodyHerzaktionVerlangsamt.Enabled = false;
            }
            else
            {
                _chU5BodyHerzaktionBeschleunigt.Enabled = true;
                _chU5BodyHerzaktionUnregelmaessig.Enabled = true;
                _chU5BodyHerzaktionVerlangsamt.Enabled = true;
            }
        }
        private void _chU5BodyHerzaktion_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableHerzaktion();
        }
        #endregion

    }
}

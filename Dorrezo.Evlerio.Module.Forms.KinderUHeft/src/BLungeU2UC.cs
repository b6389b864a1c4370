/*
 * Shows the U2 lung findings as checkboxes bound to U2BO properties; the two rate boxes (<
 * 30/Min., > 50/Min.) are enabled only while the breathing-rate-disorder box is checked, set once
 * in the constructor and renewed on each CheckedChanged.
 */
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// Summary description for BLungeU2UC.
    /// </summary>
    public partial class BLungeU2UC : Mutterpass.UI.ErrorProviderControl
    {
        #region Constructor und Dispose

        /// <summary>
        /// Public constructor
        /// </summary>
        public BLungeU2UC()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Runs after InitializeComponent so the fields exist.
            this.EnableDisableAtemfrequenzstoerung();
        }
        #endregion

        #region private helfer Methods
        /// <summary>
        /// Changes only Enabled, so disabled rate boxes keep their bound values.
        /// </summary>
        private void EnableDisableAtemfrequenzstoerung()
        {
            if (!this._chU2BodyAtemfrequenzstoerung.Checked)
            {
                this._chU2BodyAtemfrequenzstoerung30Min.Enabled = false;
                this._chU2BodyAtemfrequenzstoerung50Min.Enabled = false;
            }
            else
            {
                this._chU2BodyAtemfrequenzstoerung30Min.Enabled = true;
                this._chU2BodyAtemfrequenzstoerung50Min.Enabled = true;
            }
        }

        /// <summary>
        /// Also fires when the binding changes Checked while loading data.
        /// </summary>
        private void _chU2BodyAtemfrequenzstoerung_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableDisableAtemfrequenzstoerung();
        }
        #endregion

    }
}

/*
 * Option page for the e-prescription settings. The constructor reads a flag value into five
 * checkboxes, one per action, and loads two boolean options. ApplyChanges builds the flag value
 * again from the boxes and saves all three settings. When signing is switched on, a handler checks
 * the SDK version and may undo the choice.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.Communication.Telematics.Dialogs
{
    [ToolboxItem(false)]
    public partial class EPrescriptionOptionPage : OptionPage
    {
        #region Constructor
        public EPrescriptionOptionPage()
        {
            InitializeComponent();

            EPrescriptionAction functions = EPrescriptionOptions.AvailableFunctions;


            // Each box is ticked only if all bits of its flag are set. For example, a stored
            // Check|Show ticks Check and Show and leaves the other three boxes clear.
            _cbEPCheck.Checked = (functions & EPrescriptionAction.Check) == EPrescriptionAction.Check;
            _cbEPDelete.Checked = (functions & EPrescriptionAction.Delete) == EPrescriptionAction.Delete;
            _cbEPDeleteOrphans.Checked = (functions & EPrescriptionAction.DeleteOrphans) == EPrescriptionAction.DeleteOrphans;
            _cbEPDispense.Checked = (functions & EPrescriptionAction.Dispense) == EPrescriptionAction.Dispense;
            _cbEPShow.Checked = (functions & EPrescriptionAction.Show) == EPrescriptionAction.Show;

            _cbAttachSignedXML.Checked = EPrescriptionOptions.AttachXmlEntryFile;
            // Loading the stored value is no user change, so it brings no version check.
            _cbSignPrescription.CheckedChanged -= _cbSignPrescription_CheckedChanged;
            _cbSignPrescription.Checked = EPrescriptionOptions.SignPrescription;
            _cbSignPrescription.CheckedChanged += _cbSignPrescription_CheckedChanged;
        }
        #endregion

        #region Protected methods
        protected override void ApplyChanges()
        {
            // The value starts from zero, so any stored bits that no checkbox represents are not
            // kept on save.
            EPrescriptionAction functions = 0;

            if (_cbEPCheck.Checked)
                functions |= EPrescriptionAction.Check;

            if (_cbEPDelete.Checked)
                functions |= EPrescriptionAction.Delete;

            if (_cbEPDeleteOrphans.Checked)
                functions |= EPrescriptionAction.DeleteOrphans;

            if (_cbEPDispense.Checked)
                functions |= EPrescriptionAction.Dispense;

            if (_cbEPShow.Checked)
                functions |= EPrescriptionAction.Show;

            // All three settings are written every time, whether or not they changed.
            EPrescriptionOptions.AvailableFunctions = functions;
            EPrescriptionOptions.AttachXmlEntryFile = _cbAttachSignedXML.Checked;
            EPrescriptionOptions.SignPrescription = _cbSignPrescription.Checked;
        }
        #endregion

        private void _cbSignPrescription_CheckedChanged(object sender, EventArgs e)
        {
            // The SDK version hint appears only when signing is switched on, and the box is
            // unchecked again when the version is too old.
            if (_cbSignPrescription.Checked)
            {
                var currentVersion = CommunicationUtil.CurrentActive.CurrentVersion;
                // Versions from 1.10 up pass. For example, 1.9 and 0.5 are rejected, while 1.10
                // and 2.0 are accepted.
                if (currentVersion.Major < 1 || (currentVersion.Major == 1 && currentVersion.Minor <= 9)) // 1.10 ist gefordert
                {
                    MessageDialog.Show(this, string.Format(SR.Communication_Generic_RequireSDKVersion, "1.10"));
                    // Unchecking raises CheckedChanged again, but Checked is then false, so the
                    // handler returns at once without showing the message a second time.
                    _cbSignPrescription.Checked = false;
                }
            }
        }
    }
}

using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Module.Communication;
using Dorrezo.Evlerio.Services.Legacy.Contract.Communication;
using Dorrezo.Communication.Data;
using Dorrezo.Evlerio.Beo.Communication;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Module.Communication.Telematics.Dialogs;

namespace Dorrezo.Evlerio.Module.Communication.Telematics.Dialogs
{
    /// <summary>
    /// Dialog for usage window with card
    /// </summary>
    public partial class CardReadoutDialog : DialogBase
	{
        public CardReadoutDialog()
        {
            InitializeComponent();
            // Only a close button is offered, since this dialog only starts read actions and has
            // nothing to confirm.
            this.CancelButtonVisible = false;
        }

        private void _btReadEhcContract_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog gets the workplace settings from CommunicationUtil.Temporary, not
                // CurrentActive.
                using (EhcContractDataDialog lannetor = new EhcContractDataDialog(CommunicationUtil.Temporary.GetWorkplaceSettings()))
                {
                    lannetor.ShowDialog(this);
                } 
            }
            catch (ObjectDisposedException)
            {

                // this exception is occurrs if the dialog is closed from the outside while
                // the user interface of the credentials card is shown to the patient or doctor for
                // entering the pin.
                // In this cases it is acceptable to handle the exception separately, because
                // it is not an unhandled exception in the classic meaning.
            }
        }

        private void _btReadEhcCert_Click(object sender, EventArgs e)
        {
	        // The certificate dialogs have no ObjectDisposedException handler, so a close from
	        // outside during PIN entry is not caught here.
	        using(DisplayCertificateDialog lannetor = new DisplayCertificateDialog(CommunicationUtil.Temporary.GetWorkplaceSettings(), CardType.EHC))
			{
				lannetor.ShowDialog(this);
			}
        }

        private void _btReadHpcCert_Click(object sender, EventArgs e)
        {
	        using(DisplayCertificateDialog lannetor = new DisplayCertificateDialog(CommunicationUtil.Temporary.GetWorkplaceSettings(), CardType.HPC))
			{
				lannetor.ShowDialog(this);
			}
		}
    }
}

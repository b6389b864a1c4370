/*
 * Declares the main dialog's view contract: showing, hiding or closing the form, receiving
 * command-line parameters, options and protocol entries, displaying an error message and disabling
 * menu entries.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Dorrezo.Evlerio.CmdLTran.Message;

namespace Dorrezo.Evlerio.CmdLTran.UserInterface
{
    interface ICmdLTranDialogView
    {
        void ShowForm();
        void HideForm();
        void CloseForm();

        void SetCmdLineParameter( CmdLineParameter parameter );

        void SetAppOptions( AppConfigOptions options );

        void SetProtocolEntries( List<Protocol> protocolEntries );

        void ShowErrorMessage( string message );

        void DisableMenuEntries();
    }
}

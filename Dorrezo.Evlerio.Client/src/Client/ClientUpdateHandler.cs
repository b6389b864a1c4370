/*
 * Asks the user, through an error dialog over the main window, whether to run the external updater
 * after the client version is rejected. If the user confirms, it starts the updater process, and
 * then it asks the application to exit in every case: confirmed, cancelled or failed to launch.
 */
using System.Diagnostics;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Client
{
    public static class ClientUpdateHandler
    {
        public static void UpdateClient()
        {
            if (MessageDialog.Show(AppRuntime.MainWindow,
                SR.InvalidClientVersionMsg,
                SR.MessageDialogErrorCaption,
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Error) ==
                DialogResult.OK)
            {
                try
                {
                    // The path is relative, so finding the updater depends on the current working
                    // directory; the argument tells the updater that the client started it.
                    Process proc = new Process
                    {
                        StartInfo =
                        {
                            FileName = "Update\\ClientUpdate.exe",
                            Arguments = "StartFromEvlerio=true"
                        }
                    };
                    proc.Start();
                }
                catch
                {
                    MessageDialog.Show(AppRuntime.MainWindow, SR.Update_Error);
                }
            }

            // Reached after OK, after Cancel and after a failed start alike, so the client never
            // goes on running with the rejected version.
            Application.Exit();
        }
    }
}

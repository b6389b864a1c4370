using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;

namespace Dorrezo.Evlerio.Module.HausarztPlus
{
    /// <summary>
    /// Runs a lengthy step (accounting, shipping, online checks) under a progress dialog showing
    /// the given text; ShowDialog returns when the step has finished. An exception of the step is
    /// thrown on to the caller.
    /// </summary>
    public class AccountingInProgressDialogHelper
    {
        public delegate void WorkerDelegate();

        public void ShowDialog(string text, IWin32Window owner, WorkerDelegate worker)
        {
            using (LengthyOperationDialogBase dialog = new LengthyOperationDialogBase())
            {
                dialog.Description = text;
                dialog.Start = delegate { worker(); };
                dialog.ShowDialog(owner);
                if (dialog.StartException != null)
                {
                    throw dialog.StartException;
                }
            }
        }
    }
}

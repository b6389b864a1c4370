using System;
using System.Diagnostics;
using System.Threading;

namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates
{
    /// <summary>
    /// Helper class to encapsulate work-flow to show a embossed progress dialogue.
    /// </summary>
    internal class RebatesInProgressFormHelper
    {
        internal RebatesInProgressFormHelper()
        {
            
        }

        /// <summary>
        /// Shows the form modally on a thread of its own, so it keeps animating while the caller
        /// works. Once a form has been created, later calls do nothing. The field is never reset,
        /// so an instance shows the dialog at most once.
        /// </summary>
        internal void ShowDialog()
        {
            try
            {
                if (_RebatesInProgressDialog != null)
                {
                    return;
                }

                var parameterizedThreadStart = new ParameterizedThreadStart(ShowDialogPrivate);
                _Thread = new Thread(parameterizedThreadStart);
                _Thread.Start();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        private void ShowDialogPrivate(object state)
        {
            // The form is created on this thread and belongs to its message loop, so other threads
            // must close it through Invoke.
            _RebatesInProgressDialog = new RebatesInProgressForm();
            _RebatesInProgressDialog.ShowDialog();
        }

        internal void CloseDialog()
        {
            try
            {
                // just in case ...
                if (_Thread == null)
                {
                    return;
                }

                // in case the dialog was shown very fast, let the thread sleep 
                // very small amound to see the dialog - it's needed for a checkout
                // driven over another proxy...
                _Thread.Join(250);

                // Wait while the thread runs until the form and its window exist, so the close reaches it.
                while (_Thread.IsAlive && (_RebatesInProgressDialog == null || !_RebatesInProgressDialog.IsHandleCreated))
                {
                    _Thread.Join(10);
                }

                // If the form was never created, nothing is closed.
                if (_RebatesInProgressDialog == null)
                {
                    return;
                }

                try
                {
                    if (_RebatesInProgressDialog.InvokeRequired)
                    {
                        // Re-enters this method on the form's thread, where Close ends ShowDialog
                        // and with it the thread.
                        _RebatesInProgressDialog.Invoke(new CloseDialogDelegate(CloseDialog));
                    }
                    else
                    {
                        _RebatesInProgressDialog.Close();
                    }
                }
                catch (Exception ex)
                {
                    Trace.Write(ex.Message);
                }
                finally
                {
                    // The form is disposed after closing whether or not Close failed.
                    if (_RebatesInProgressDialog != null &&  !_RebatesInProgressDialog.IsDisposed)
                    {
                        _RebatesInProgressDialog.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        private Thread _Thread;
        private RebatesInProgressForm _RebatesInProgressDialog;

        private delegate void CloseDialogDelegate();
    }
}

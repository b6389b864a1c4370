/*
 * Shows the progress form as a modal dialog on its own thread so the caller keeps running, and
 * closes it later from another thread. ShowDialog starts that thread, and ShowDialogPrivate builds
 * and shows the form there. When the owner is a Control that needs invoking, ShowDialogPrivate
 * moves to the owner's thread first. CloseDialog sets a volatile flag that the form's Load handler
 * checks, which covers a close requested before the form has a window handle. Otherwise
 * CloseDialog closes the form on its own thread and then disposes it. Exceptions are written to
 * trace output, not thrown.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;


namespace Dorrezo.Evlerio.Module.Medication
{
    internal class MedicationInProgressFormHelper
    {
        #region private members

        private Thread _Thread;
        private MedicationInProgressForm _InProgressDialog;
        /// <summary>
        /// Volatile because it is written by the thread calling CloseDialog and read on the
        /// dialog's thread.
        /// </summary>
        private volatile bool _CloseRequested;

        #endregion private members

        internal MedicationInProgressFormHelper() {}

        internal void ShowDialog(IWin32Window owner)
        {
            try
            {
                #region GUARD

                // Once the background thread has created the form, further calls return here.
                if (this._InProgressDialog != null)
                    return;

                #endregion GUARD

                ParameterizedThreadStart threadStart = new ParameterizedThreadStart(this.ShowDialogPrivate);
                _Thread = new Thread(threadStart);
                // The owner is wrapped in an object array because ParameterizedThreadStart takes
                // one object; ShowDialogPrivate unpacks it.
                _Thread.Start(new object[] { owner });
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }

        private delegate void ShowDialogDelegate(object state);

        private void ShowDialogPrivate(object state)
        {
            IWin32Window owner;
            // A null, non-array or empty state leads to a dialog with no owner.
            if (state != null && state is object[] && ((object[])state).Length > 0)
                owner = ((object[])state)[0] as IWin32Window;
            else
                owner = null;
            this._InProgressDialog = new MedicationInProgressForm();
            this._InProgressDialog.Load += this.InProgressDialog_Load;
            if (owner == null)
            {
                this._InProgressDialog.ShowDialog();
                return;
            }
            Control control = owner as Control;
            Control ownerControl = control;
            // Invoke reruns this method with the same state on the owner's thread, where a new
            // form is built and shown with its owner. This worker thread blocks until that call
            // returns.
            if (control != null && ownerControl.InvokeRequired)
            {
                ownerControl.Invoke(new ShowDialogDelegate(this.ShowDialogPrivate), new object[] { state });
                return;
            }
            this._InProgressDialog.ShowDialog(owner);
        }

        private void InProgressDialog_Load(object sender, EventArgs e)
        {
            // A close requested before the handle existed is carried out here, on the dialog's thread.
            if (this._CloseRequested)
                ((Form)sender).Close();
        }

        internal void CloseDialog()
        {
            try
            {
                if (_Thread == null)
                    return;
                _CloseRequested = true;

                // ShowDialog blocks the dialog thread while the form is open, so this join
                // normally ends by the 250 ms timeout rather than by the thread finishing.
                _Thread.Join(250);
                // Without a handle the form has not loaded yet, and the flag set above makes its
                // Load handler close it.
                if (_InProgressDialog == null || !_InProgressDialog.IsHandleCreated)
                    return;

                try
                {
                    // From another thread, CloseDialog runs again on the form's thread and takes
                    // the Close branch there. In both cases the finally block disposes the form.
                    if (_InProgressDialog.InvokeRequired)
                        _InProgressDialog.Invoke(new CloseDialogDelegate(this.CloseDialog));
                    else
                        _InProgressDialog.Close();
                }
                catch (Exception ex)
                {
                    Trace.Write(ex.Message);
                }
                finally
                {
                    if (_InProgressDialog != null && _InProgressDialog.IsDisposed == false)
                        _InProgressDialog.Dispose();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }

        private delegate void CloseDialogDelegate();
    }
}

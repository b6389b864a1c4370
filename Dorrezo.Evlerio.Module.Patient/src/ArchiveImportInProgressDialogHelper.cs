/*
 * Runs a worker delegate on a background thread while a modal progress dialog blocks the calling
 * thread. Any exception from the worker is then rethrown on the caller's thread. The thread is
 * started from the dialog's Shown event, so work begins only once the form is visible and has a
 * handle to Invoke on. When the worker ends, the thread closes the dialog through Invoke. A call
 * made while a dialog is already open only updates its texts, returns at once and never runs the
 * worker passed to it.
 */
using System;
using System.Threading;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Module.Patient
{
  internal class ArchiveImportInProgressDialogHelper
  {
    internal ArchiveImportInProgressDialogHelper()
    {
    }



    internal void ShowDialog(
        string headline,
        string chapter,
        WorkerDelegate worker)
    {
      if (_InProgressDialog != null)
      {
        SetInProgressTexts(headline, chapter);
      }
      else
      {
        // Clears any exception left from an earlier run before a new one starts.
        _Exception = null;

        _InProgressDialog = new ArchiveImportInProgressDialog();
        _InProgressDialog.Headline = headline ?? string.Empty;
        _InProgressDialog.Chapter = chapter ?? string.Empty;
        // The caption shows the chapter, or the headline when the chapter is null or empty.
        _InProgressDialog.Text = string.IsNullOrEmpty(chapter) ? headline : chapter;
        _InProgressDialog.Shown += delegate
        {
          _BackgroundThread = new Thread(() =>
          {
            try
            {
              worker();
            }
            catch (Exception e)
            {
              _Exception = e;
            }
            finally
            {
              // Close runs on the UI thread through Invoke. Because it sits in finally, the dialog
              // closes whether the worker succeeds or throws.
              _InProgressDialog.Invoke(new CloseDialogDelegate(_InProgressDialog.Close));
            }
          });
          _BackgroundThread.Start();
        };
        try
        {
          _InProgressDialog.ShowDialog();
        }
        finally
        {
          _InProgressDialog.Dispose();
          // Resetting to null lets the next call open a fresh dialog instead of just updating
          // texts.
          _InProgressDialog = null;
        }
        if (_Exception != null) throw _Exception;
      }
    }


    Thread _BackgroundThread = null;
    Exception _Exception = null;
    ArchiveImportInProgressDialog _InProgressDialog = null;
    #region Helpers


    void SetInProgressTexts(string headline, string chapter)
    {
      try
      {
        if (_InProgressDialog.InvokeRequired)
        {
          // Calls itself again through Invoke, where InvokeRequired is false, so the labels are
          // set on the UI thread.
          _InProgressDialog.Invoke(new SetInProgressTextsDelegate(SetInProgressTexts),
                                   headline,
                                   chapter);
        }
        else
        {
          _InProgressDialog.Headline = headline ?? string.Empty;
          _InProgressDialog.Chapter = chapter ?? string.Empty;
          _InProgressDialog.Text = string.IsNullOrEmpty(chapter) ? headline : chapter;
        }
      }
      catch (Exception e1)
      {
        // Failures while updating texts are only traced and never reach the caller.
        Trace.WriteLine(e1.Message);
      }
    }
    #endregion


    public delegate void WorkerDelegate();


    #region Delegates
    delegate void CloseDialogDelegate();
    delegate void SetInProgressTextsDelegate(string headline, string chapter);
    #endregion
  }
}

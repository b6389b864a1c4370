using System;
using System.Windows.Forms;
using System.ComponentModel;
using Dorrezo.Common;
using System.Threading;
using Dorrezo.Fxr.Common.Ui;
using Dorrezo.Fxr.Common.Resources;

namespace Dorrezo.Fxr.Common.Dialogs
{
  /// <summary>
  /// Basis für Dialog für längere Ladenvorgänge
  /// </summary>
  public class LengthyOperationDialogBase : Form
  {
    /// <summary>
    /// Stays false until CloseDialog runs or a subclass sets it. While it is false, FormClosing
    /// refuses to close and the form has no control box.
    /// </summary>
    private bool _LengthyOperationFinished;

    private LengthyOperationStart _Start;

    private Exception _StartException;

    private LogoType _OperationType = LogoType.DORREZO;
    private System.Threading.Thread _BackgroundThread;

    protected Label Abbruch;
    private System.ComponentModel.IContainer components = null;

    protected LengthyOperationDialogBase()
    {
      InitializeComponent();
    }

    public LengthyOperationDialogBase(LogoType logo)
    {
      InitializeComponent();
      _OperationType = logo;
    }

    /// <summary>
    /// preventing closing the dialog of lengthy operation by button X
    /// </summary>
    private void LengthyOperationDialogBaseFormClosing(object sender, FormClosingEventArgs e)
    {
      if (this.DesignMode) return;
      // Closing is vetoed until the operation has finished. Subclasses widen or narrow this
      // through CanCloseDialog.
      e.Cancel = !CanCloseDialog();
    }

    /// <summary>
    /// startig the lengthy operation
    /// </summary>
    private void LengthyOperationDialogBaseShown(object sender, EventArgs e)
    {
      if (this.DesignMode) return;
      // With no operation the dialog closes at once. CloseDialog sets the finished flag first, so
      // the close is allowed.
      if (_Start == null)
      {
        CloseDialog();
        return;
      }
      // Paints the dialog before the worker starts, so its content is visible while the work runs.
      Refresh();
      _BackgroundThread = new Thread(new ParameterizedThreadStart(InvokeStart));
      _BackgroundThread.Start();
    }

    private void LengthyOperationDialogBase_KeyDown(object sender, KeyEventArgs e)
    {
      if (Interruptable)
      {
        if (e.KeyCode == System.Windows.Forms.Keys.Escape)
        {
          // Aborting raises ThreadAbortException in the worker. The catch stores it as
          // StartException, and finally still closes the dialog.
          _BackgroundThread.Abort();
        }
      }
    }

    private void InvokeStart(object state)
    {
      try
      {
        // Culture der Anwender gehört zum thread des windows form, muss also hier in al nicht windows forms thread erneut gesetzt werden
        Thread.CurrentThread.CurrentCulture = System.Windows.Forms.Application.CurrentCulture;
        Thread.CurrentThread.CurrentUICulture = System.Windows.Forms.Application.CurrentCulture;
        if (Interruptable)
        {
          // Invoke runs on the UI thread and waits, so the cancel hint is visible before _Start
          // begins.
          this.Invoke(new ThreadStart(SetAbbruchDialog));
        }
        _Start();
      }
      catch (Exception ex)
      {
        // Errors are not rethrown. Callers check StartException after ShowDialog returns.
        _StartException = ex;
      }
      finally
      {
        // Close must run on the UI thread, so it is marshalled there. This runs on success, on
        // failure and after an abort. The close is posted without waiting, so an Abort from the
        // UI thread cannot deadlock with it; a form without a handle any more is left alone.
        try
        {
          this.BeginInvoke(new ThreadStart(CloseDialog));
        }
        catch (InvalidOperationException)
        {
        }
      }
    }

    /// <summary>
    /// Zeigt Dialog als modalen Dialog.
    /// </summary>
    /// <param name="owner">Owner des Dialoges.</param>
    /// <returns>DialogResult des Dialoges.</returns>
    internal DialogResult ShowAsDialog(IWin32Window owner)
    {
      // A modal dialog here always has an owner window.
      if (owner == null) throw new ArgumentNullException("owner");
      // Subclass setup runs before ShowDialog, so it happens before Shown starts the worker.
      InitializeDialog();
      return ShowDialog(owner);
    }

    protected void SetAbbruchDialog()
    {
      Abbruch.Text = AppResources.InterruptLengthy;
      Abbruch.Visible = true;
    }

    protected void CloseDialog()
    {
      // The flag must be set before Close, or FormClosing would cancel this close.
      _LengthyOperationFinished = true;
      Close();
    }

    protected virtual bool CanCloseDialog()
    {
      return _LengthyOperationFinished;
    }

    protected virtual void InitializeDialog()
    {
    }

    public string Description { get; set; }

    public LengthyOperationStart Start
    {
      get { return _Start; }
      set { _Start = value; }
    }

    protected bool LengthyOperationFinished
    {
      get { return _LengthyOperationFinished; }
      set { _LengthyOperationFinished = value; }
    }

    public Exception StartException
    {
      get { return _StartException; }
    }

      /// <summary>
    /// Gibt den Wert zurück oder legt ihn fest, die angibt, ob der
    /// LengthyOperationDialog vom Anwender abgebrochen werden kann.
    /// </summary>
    /// <returns>True, wenn der Anwender den LengthyOperationDialog abbrechen kann, 
    /// andernfalls False.Der Standardwert ist False.</returns>
    public bool Interruptable { get; set; }

		/// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

		/// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LengthyOperationDialogBase));
      this.Abbruch = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // Abbruch
      // 
      resources.ApplyResources(this.Abbruch, "Abbruch");
      this.Abbruch.Name = "Abbruch";
      this.Abbruch.UseWaitCursor = true;
      // 
      // LengthyOperationDialogBase
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.ControlBox = false;
      this.Controls.Add(this.Abbruch);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Name = "LengthyOperationDialogBase";
      this.ShowInTaskbar = false;
      this.UseWaitCursor = true;
      this.Shown += new System.EventHandler(this.LengthyOperationDialogBaseShown);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LengthyOperationDialogBaseFormClosing);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LengthyOperationDialogBase_KeyDown);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
	}
}

/*
 * Shows a borderless modal form with a headline, a chapter line, a moving marquee bar and a cancel
 * button while long work runs. Headline and Chapter read and write the two labels directly, so
 * callers set them on the UI thread. While an instance lives it handles
 * Application.ThreadException. Each new UI-thread exception is traced once and then shown in the
 * standard exception dialog. Dispose removes that handler again.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using static Dorrezo.Evlerio.Client.AppRuntime;
using System.Diagnostics;


namespace Dorrezo.Evlerio.Module.Patient
{
  public class ArchiveImportInProgressDialog : Form
  {
    #region Member variables
    /// <summary>
    /// required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;


    /// <summary>
    /// Holds the last exception handled, compared by reference, so the same exception object raised
    /// again is neither logged nor shown a second time.
    /// </summary>
    Exception _LastCaughtApplicationException = null;
    Panel panel1;
    Button buttonCancel;
    Label labelHeadline;
    Label labelChapter;

    public string Headline
    {
      get { return this.labelHeadline.Text; }
      set { this.labelHeadline.Text = value; }
    }


    public string Chapter
    {
      get { return this.labelChapter.Text; }
      set { this.labelChapter.Text = value; }
    }

    #endregion

    /// <summary>
    /// Init our little fella
    /// </summary>
    public ArchiveImportInProgressDialog()
    {
      InitializeComponent();

      this.Icon = ContentManager.ApplicationIcon;

      // Each instance adds its own handler. It stays attached until Dispose removes it.
      Application.ThreadException += new ThreadExceptionEventHandler(this.Application_ThreadException);
    }


    void CancelButtonClicked(object sender, EventArgs e)
    {
      // Setting DialogResult ends the modal ShowDialog loop with Cancel.
      DialogResult = DialogResult.Cancel;
      Close();
    }


    #region Private Helpers


    void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
    {
      if (_LastCaughtApplicationException == e.Exception)
      {
        return;
      }

      _LastCaughtApplicationException = e.Exception;

      Trace.TraceWarning(e.Exception.Message);
      Trace.WriteLine(e.Exception.StackTrace);

      // A thread abort is logged but swallowed. Every other exception is shown in the standard exception dialog.
      if (e.Exception is System.Threading.ThreadAbortException)
      {
        return;
      } // end if

      using (ThreadExceptionDialog exceptionDialog = new ThreadExceptionDialog(e.Exception))
      {
        // Choosing Abort in the exception dialog quits the whole application. Any other choice
        // lets it carry on.
        if (exceptionDialog.ShowDialog() == DialogResult.Abort)
        {
          Application.Exit();
        }
      }
    }


    #endregion

    #region Cleanup
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // A new delegate with the same target and method compares equal to the one added in the
      // constructor, so this removes it.
      Application.ThreadException -= new ThreadExceptionEventHandler(this.Application_ThreadException);

      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }
    #endregion


    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArchiveImportInProgressDialog));
      this.panel1 = new System.Windows.Forms.Panel();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.labelHeadline = new System.Windows.Forms.Label();
      this.labelChapter = new System.Windows.Forms.Label();
      this.progressBar1 = new System.Windows.Forms.ProgressBar();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel1.Controls.Add(this.buttonCancel);
      this.panel1.Controls.Add(this.labelHeadline);
      this.panel1.Controls.Add(this.labelChapter);
      this.panel1.Controls.Add(this.progressBar1);
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // buttonCancel
      // 
      resources.ApplyResources(this.buttonCancel, "buttonCancel");
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new System.EventHandler(this.CancelButtonClicked);
      // 
      // labelHeadline
      // 
      resources.ApplyResources(this.labelHeadline, "labelHeadline");
      this.labelHeadline.Name = "labelHeadline";
      // 
      // labelChapter
      // 
      resources.ApplyResources(this.labelChapter, "labelChapter");
      this.labelChapter.Name = "labelChapter";
      // 
      // progressBar1
      // 
      resources.ApplyResources(this.progressBar1, "progressBar1");
      this.progressBar1.Name = "progressBar1";
      this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
      this.progressBar1.Value = 100;
      // 
      // ArchiveImportInProgressDialog
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.WhiteSmoke;
      this.Controls.Add(this.panel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "AccountingInProgressDialog";
      this.ShowInTaskbar = false;
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    /// <summary>
    /// Marquee style animates without end, so Value shows no real progress here.
    /// </summary>
    ProgressBar progressBar1;
    #endregion
  }
}

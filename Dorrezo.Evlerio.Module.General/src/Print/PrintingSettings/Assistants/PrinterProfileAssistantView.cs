using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Assistants
{
  /// <summary>
  /// Wizard form to create printer profiles.
  /// </summary>
  public class PrinterProfileAssistantView : Form
  {
    #region Fields

    /// <summary>
    /// Supporting presenter.
    /// </summary>
    private readonly PrinterProfileAssistantPresenter _Presenter;
    /// <summary>
    /// forward handlers
    /// </summary>
    private EventHandler _Forward;
    /// <summary>
    /// backward handlers
    /// </summary>
    private EventHandler _Backward;
    /// <summary>
    /// finish handlers
    /// </summary>
    private EventHandler _Finish;
    /// <summary>
    /// next handlers
    /// </summary>
    private EventHandler _Next;

    #endregion
  
    #region Controls

    private System.ComponentModel.IContainer components;
    private Panel Selection;
    private Panel Commands;
    private Button _BtnCancel;
    private Button _btnReverse;
    private Button _btnForward;
    private Button _btnFinish;
    private Button _btnNextProfil;
    private Button _btnClose;
    private Panel panel1;
    private Label _lblTitile;
    private Panel _pnlRight;
    private Panel _pnlLeft;


    #endregion
    #region Controls events

    /// <summary>
    /// Cancel Step clicked
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _BtnCancel_Click(object sender, EventArgs e)
    {
      // The form closes only after the user confirms; nothing is deleted or saved on this path.
      DialogResult result = MessageDialog.YesNo(this, SR.AssistantCancelCreationPrintProfile);
      if (result == DialogResult.Yes)
        this.Close();
    }

    #endregion
    #region Public Ctor.
    
    /// <summary>
    /// Initializes a new instance of the <see cref="PrinterProfileAssistantView"/> class.
    /// </summary>
    public PrinterProfileAssistantView()
    {
      this.InitializeComponent();
      // The presenter is created after InitializeComponent because its constructor already adds
      // pages to ContentPanel and sets the title and buttons.
      this._Presenter = new PrinterProfileAssistantPresenter(this);
    }       
    #endregion

    #region public Methods
    /// <summary>
    /// Occurs when [forward].
    /// </summary>
    public event EventHandler Forward
    {
      add
      {
        // Explicit accessors store the handlers in private fields so the click handlers can raise
        // them directly.
        _Forward += value;
      }
      remove
      {
        _Forward -= value;
      }
    }

    /// <summary>
    /// Occurs when [backward].
    /// </summary>
    public event EventHandler Backward
    {
      add
      {
        _Backward += value;
      }
      remove
      {
        _Backward -= value;
      }
    }

    /// <summary>
    /// Occurs when [finish].
    /// </summary>
    public event EventHandler Finish
    {
      add
      {
        _Finish += value;
      }
      remove
      {
        _Finish -= value;
      }
    }

    /// <summary>
    /// Occurs when is wanted a new profile.
    /// </summary>
    public event EventHandler Next
    {
      add
      {
        _Next += value;
      }
      remove
      {
        _Next -= value;
      }
    }


    /// <summary>
    /// Gets the content panel.
    /// </summary>
    /// <value>The content panel.</value>
    public Panel ContentPanel
    {
      get
      {
        // The presenter docks both wizard pages into this panel.
        return this.Selection;
      }
    }
    
    /// <summary>
    /// Validates the view.
    /// </summary>
    /// <returns></returns>
    public bool ValidateView()
    {
      // An error is shown only when the presenter rejects the data, and the result is returned
      // either way.
      bool validated = this._Presenter.Validate();
      if (!validated)
      {
        MessageDialog.ShowError(SR.AssistantNoDataMade);
      }
      return validated;
    }

    #endregion
 
    #region event handler
    /// <summary>
    /// Close clicked
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _btnClose_Click(object sender, EventArgs e)
    {
      // This closes without the confirmation that Cancel asks for.
      this.Close();
    }

    /// <summary>
    /// Finish Step clicked
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _btnFinish_Click(object sender, EventArgs e)
    {
      DialogResult result = MessageDialog.YesNoCancel(this, SR.AssistantWarningMessage, MessageBoxDefaultButton.Button1);
      switch (result)
      {
        case DialogResult.Yes:
          // Yes runs the finish handlers and then closes. No closes without deleting or saving
          // anything. Cancel keeps the wizard open on its current page.
          this._Finish(sender, e);
          this.Close();
          break;
        case DialogResult.No:
          this.Close();
          break;
        case DialogResult.Cancel:
          return;
      }
    }

    /// <summary>
    /// Forward Step clicked
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _btnForward_Click(object sender, EventArgs e)
    {
      // The event is raised straight from the backing field with the Button as sender. The
      // presenter subscribes in its constructor, which runs inside this form's constructor.
      this._Forward(sender, e);
    }

    /// <summary>
    /// Backward Step clicked
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _btnReverse_Click(object sender, EventArgs e)
    {
      this._Backward(sender, e);
    }

    /// <summary>
    /// Create additional PrinterProfile
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _btnNextProfil_Click(object sender, EventArgs e)
    {
      // Next reopens the delete page without leaving the wizard.
      this._Next(sender, e);
    }
    #endregion


    #region  InitializeComponent
    /// <summary>
    /// Set the user buttons true or false.
    /// </summary>
    /// <param name="backwardEnabled">if set to <c>true</c> [backward enabled].</param>
    /// <param name="forwardEnabled">if set to <c>true</c> [forward enabled].</param>
    /// <param name="finishEnabled">if set to <c>true</c> [finish enabled].</param>
    /// <param name="nextEnabled">if set to <c>true</c> [next enabled].</param>
    public void SetButtonsEnabled(bool backwardEnabled, bool forwardEnabled, bool finishEnabled, bool nextEnabled)
    {
      this._btnFinish.Enabled = finishEnabled;
      this._btnForward.Enabled = forwardEnabled;
      this._btnNextProfil.Enabled = nextEnabled;
      // Close shares the Next flag and Cancel always takes its inverse, so exactly one of Close
      // and Cancel is enabled.
      this._btnClose.Enabled = nextEnabled;
      this._BtnCancel.Enabled = !nextEnabled;
      this._btnReverse.Enabled = backwardEnabled;
    }

    /// <summary>
    /// Set the visibility of the user buttons.
    /// </summary>
    /// <param name="backwardVisible">if set to <c>true</c> [backward visible].</param>
    /// <param name="forwardVisible">if set to <c>true</c> [forward visible].</param>
    /// <param name="finishVisible">if set to <c>true</c> [finish visible].</param>
    /// <param name="nextVisible">if set to <c>true</c> [next visible].</param>
    public void SetButtonsVisible(bool backwardVisible, bool forwardVisible, bool finishVisible, bool nextVisible)
    {
      this._btnFinish.Visible = finishVisible;
      this._btnForward.Visible = forwardVisible;
      this._btnNextProfil.Visible = nextVisible;
      // This uses the same coupling as SetButtonsEnabled: Close is shown only with Next, and
      // Cancel only without it.
      this._btnClose.Visible = nextVisible;
      this._BtnCancel.Visible = !nextVisible;
      this._btnReverse.Visible = backwardVisible;
    }

    /// <summary>
    /// Sets the title.
    /// </summary>
    /// <param name="title">The title.</param>
    public void SetTitle(string title)
    {
      this._lblTitile.Text = title;
    }

    #endregion
    #region dispose
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrinterProfileAssistantView));
      this.Selection = new System.Windows.Forms.Panel();
      this.Commands = new System.Windows.Forms.Panel();
      this.panel1 = new System.Windows.Forms.Panel();
      this._btnClose = new System.Windows.Forms.Button();
      this._btnNextProfil = new System.Windows.Forms.Button();
      this._btnForward = new System.Windows.Forms.Button();
      this._btnFinish = new System.Windows.Forms.Button();
      this._btnReverse = new System.Windows.Forms.Button();
      this._BtnCancel = new System.Windows.Forms.Button();
      this._lblTitile = new System.Windows.Forms.Label();
      this._pnlRight = new System.Windows.Forms.Panel();
      this._pnlLeft = new System.Windows.Forms.Panel();
      this.Commands.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // Selection
      // 
      resources.ApplyResources(this.Selection, "Selection");
      this.Selection.Name = "Selection";
      // 
      // Commands
      // 
      this.Commands.Controls.Add(this.panel1);
      resources.ApplyResources(this.Commands, "Commands");
      this.Commands.Name = "Commands";
      // 
      // panel1
      // 
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Controls.Add(this._btnClose);
      this.panel1.Controls.Add(this._btnNextProfil);
      this.panel1.Controls.Add(this._btnForward);
      this.panel1.Controls.Add(this._btnFinish);
      this.panel1.Controls.Add(this._btnReverse);
      this.panel1.Controls.Add(this._BtnCancel);
      this.panel1.Name = "panel1";
      // 
      // _btnClose
      // 
      resources.ApplyResources(this._btnClose, "_btnClose");
      this._btnClose.Name = "_btnClose";
      this._btnClose.UseVisualStyleBackColor = true;
      this._btnClose.Click += new System.EventHandler(this._btnClose_Click);
      // 
      // _btnNextProfil
      // 
      resources.ApplyResources(this._btnNextProfil, "_btnNextProfil");
      this._btnNextProfil.Name = "_btnNextProfil";
      this._btnNextProfil.UseVisualStyleBackColor = true;
      this._btnNextProfil.Click += new System.EventHandler(this._btnNextProfil_Click);
      // 
      // _btnForward
      // 
      resources.ApplyResources(this._btnForward, "_btnForward");
      this._btnForward.Name = "_btnForward";
      this._btnForward.UseVisualStyleBackColor = true;
      this._btnForward.Click += new System.EventHandler(this._btnForward_Click);
      // 
      // _btnFinish
      // 
      resources.ApplyResources(this._btnFinish, "_btnFinish");
      this._btnFinish.Name = "_btnFinish";
      this._btnFinish.UseVisualStyleBackColor = true;
      this._btnFinish.Click += new System.EventHandler(this._btnFinish_Click);
      // 
      // _btnReverse
      // 
      resources.ApplyResources(this._btnReverse, "_btnReverse");
      this._btnReverse.Name = "_btnReverse";
      this._btnReverse.UseVisualStyleBackColor = true;
      this._btnReverse.Click += new System.EventHandler(this._btnReverse_Click);
      // 
      // _BtnCancel
      // 
      resources.ApplyResources(this._BtnCancel, "_BtnCancel");
      this._BtnCancel.Name = "_BtnCancel";
      this._BtnCancel.UseVisualStyleBackColor = true;
      this._BtnCancel.Click += new System.EventHandler(this._BtnCancel_Click);
      // 
      // _lblTitile
      // 
      resources.ApplyResources(this._lblTitile, "_lblTitile");
      this._lblTitile.Name = "_lblTitile";
      // 
      // _pnlRight
      // 
      resources.ApplyResources(this._pnlRight, "_pnlRight");
      this._pnlRight.Name = "_pnlRight";
      // 
      // _pnlLeft
      // 
      resources.ApplyResources(this._pnlLeft, "_pnlLeft");
      this._pnlLeft.Name = "_pnlLeft";
      // 
      // PrinterProfileAssistantView
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.Selection);
      this.Controls.Add(this._lblTitile);
      this.Controls.Add(this.Commands);
      this.Controls.Add(this._pnlLeft);
      this.Controls.Add(this._pnlRight);
      this.Name = "PrinterProfileAssistantView";
      this.ShowIcon = false;
      this.Commands.ResumeLayout(false);
      this.Commands.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}

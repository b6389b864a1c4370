/*
 * Builds a fixed-size modal dialog with a content area for subclasses and a button strip holding
 * OK and Cancel. OK runs the virtual OnOkButtonClick hook with a CancelEventArgs, and unless the
 * hook sets Cancel the dialog closes with DialogResult.OK. Setting CancelButtonVisible to false
 * hides Cancel and turns OK into a close button at Cancel's position, which closes with
 * DialogResult.Cancel. KeyPreview lets the form's KeyDown handler close on a plain Escape, and the
 * button strip's layout handler keeps BtnPanel sized to the space left of OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Dorrezo.Common;
using Dorrezo.Fxr.Common.Resources;

namespace Dorrezo.Fxr.Common.Dialogs
{
  /// <summary>
  /// Basis für Dialoge mit Ok- und Cancel-Buttons, sowie einem Panel für eigene Inhalte
  /// </summary>
  public class DialogBase : Form
  {
    private IWin32Window _Owner;

    /// <summary>
		/// Ist Cancel-Button sichtbar/enabled
		/// </summary>
		private bool _CancelButtonVisible = true;

		/// <summary>
		/// Left of OK as the resources laid it out, captured once so the button can return there
		/// after being moved onto Cancel's spot.
		/// </summary>
		private int _OkButtonOriginalLeftPosition;

    private System.Windows.Forms.Button CancelBtn;

    private System.Windows.Forms.Button OkBtn;

    protected System.Windows.Forms.Panel ContentPanel;

    protected System.Windows.Forms.Panel BtnPanel;

    private System.Windows.Forms.Panel ButtonPanel;
    private System.ComponentModel.IContainer components = null;

    public DialogBase()
    {
      InitializeComponent();
      // Read only after InitializeComponent, because OkBtn is created and positioned there.
      _OkButtonOriginalLeftPosition = this.OkBtn.Left;
    }

    /// <summary>
    /// Chains to the default constructor, so the controls exist before the owner is stored.
    /// </summary>
    public DialogBase(IWin32Window owner) : this()
    {
      _Owner = owner;
    }

    protected bool OkButtonEnabled
    {
      get { return this.OkBtn.Enabled; }
      set { this.OkBtn.Enabled = value; }
    }

    protected Rectangle OkButtonBounds
    {
      get { return this.OkBtn.Bounds; }
    }

    protected bool CancelButtonVisible
    {
      get { return _CancelButtonVisible; }
      set
      {
        // Acting only on a change keeps repeated sets from moving the button; inside the branch,
        // negating the flag is the same as assigning value.
        if (value != _CancelButtonVisible)
        {
          _CancelButtonVisible = !_CancelButtonVisible;
          this.CancelBtn.Visible = _CancelButtonVisible;
          if (_CancelButtonVisible)
          {
            OkBtn.Text = AppResources.DialogBaseOkText;
            // Back to the captured position, with Cancel again serving as the form's cancel
            // button.
            this.OkBtn.Left = _OkButtonOriginalLeftPosition;
            this.CancelButton = CancelBtn;
          }
          else
          {
            OkBtn.Text = AppResources.DialogBaseCloseText;
            // OK takes over Cancel's slot; CancelButton is cleared, while the KeyDown handler
            // still closes on Escape.
            this.OkBtn.Left = CancelBtn.Left;
            this.CancelButton = null;
          }
        }
      }
    }

    /// <summary>
    /// Eventhandler für klick auf Ok-Button
    /// </summary>
    protected virtual void OnOkButtonClick(CancelEventArgs e)
    {

    }
	
		/// <summary>
    /// Eventhandler für klick auf Cancel-Button
    /// </summary>
    protected virtual void OnCancelButtonClick(EventArgs e)
    {

    }

    private void OkBtn_Click(object sender, EventArgs e)
    {
			// In close mode OK skips the hook and reports Cancel, since nothing was confirmed.
			if (!_CancelButtonVisible)
			{
				DialogResult = DialogResult.Cancel;
				Close();
				return;
			}
      // Starts uncancelled; a subclass sets Cancel in OnOkButtonClick to keep the dialog open, for
      // example after failed validation.
      CancelEventArgs cancel = new CancelEventArgs(false);
			OnOkButtonClick(cancel);
			if (cancel.Cancel) return;
			DialogResult = DialogResult.OK;
      Close();
    }

    /// <summary>
    /// CancelBtn carries DialogResult.Cancel, so clicking it also ends a modal dialog; this handler
    /// only gives subclasses a hook.
    /// </summary>
    private void CancelBtn_Click(object sender, EventArgs e)
    {
			OnCancelButtonClick(e);
    }

    private void DialogBase_KeyDown(object sender, KeyEventArgs e)
    {
      //close on escape
      if (!e.Alt && !e.Control && !e.Shift && (e.KeyCode == Keys.Escape))
			{
        e.Handled = true;
			  DialogResult = DialogResult.Cancel;
				Close();
			}
    }

    private void ButtonPanel_Layout(object sender, LayoutEventArgs e)
    {
      // BtnPanel fills the strip from its left edge up to the OK button, e.g. OK at Left 200 and a
      // strip height of 40 give bounds (0, 0, 200, 40).
      BtnPanel.Bounds = new Rectangle(0, 0, this.OkBtn.Left, ButtonPanel.Height);
    }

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
	    ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (DialogBase));
	    ContentPanel = new System.Windows.Forms.Panel();
	    ButtonPanel = new System.Windows.Forms.Panel();
	    BtnPanel = new System.Windows.Forms.Panel();
	    OkBtn = new System.Windows.Forms.Button();
	    CancelBtn = new System.Windows.Forms.Button();
	    ButtonPanel.SuspendLayout();
	    SuspendLayout();
	    // 
	    // ContentPanel
	    // 
	    resources.ApplyResources(ContentPanel, "ContentPanel");
	    ContentPanel.Name = "ContentPanel";
	    // 
	    // ButtonPanel
	    // 
	    ButtonPanel.BackColor = System.Drawing.Color.Transparent;
	    ButtonPanel.Controls.Add(BtnPanel);
	    ButtonPanel.Controls.Add(OkBtn);
	    ButtonPanel.Controls.Add(CancelBtn);
	    resources.ApplyResources(ButtonPanel, "ButtonPanel");
	    ButtonPanel.Name = "ButtonPanel";
	    ButtonPanel.Layout += new System.Windows.Forms.LayoutEventHandler(ButtonPanel_Layout);
	    // 
	    // BtnPanel
	    // 
	    BtnPanel.BackColor = System.Drawing.Color.Transparent;
	    resources.ApplyResources(BtnPanel, "BtnPanel");
	    BtnPanel.Name = "BtnPanel";
	    // 
	    // OkBtn
	    // 
	    resources.ApplyResources(OkBtn, "OkBtn");
	    OkBtn.Name = "OkBtn";
	    OkBtn.UseVisualStyleBackColor = true;
	    OkBtn.Click += new System.EventHandler(OkBtn_Click);
	    // 
	    // CancelBtn
	    // 
	    resources.ApplyResources(CancelBtn, "CancelBtn");
	    CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
	    CancelBtn.Name = "CancelBtn";
	    CancelBtn.UseVisualStyleBackColor = true;
	    CancelBtn.Click += new System.EventHandler(CancelBtn_Click);
	    // 
	    // DialogBase
	    // 
	    AcceptButton = OkBtn;
	    resources.ApplyResources(this, "$this");
	    AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	    CancelButton = CancelBtn;
	    Controls.Add(ButtonPanel);
	    Controls.Add(ContentPanel);
	    FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
	    KeyPreview = true;
	    MaximizeBox = false;
	    MinimizeBox = false;
	    Name = "DialogBase";
	    ShowIcon = false;
	    ShowInTaskbar = false;
	    KeyDown += new System.Windows.Forms.KeyEventHandler(DialogBase_KeyDown);
	    ButtonPanel.ResumeLayout(false);
	    ResumeLayout(false);
    }
  }
}

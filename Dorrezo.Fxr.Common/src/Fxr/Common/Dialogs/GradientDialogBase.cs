/*
 * Extends the OK/Cancel dialog with a gradient caption panel whose colours and animation flag are
 * set in InitializeComponent. That method runs after the base constructor has built the base
 * controls, reapplies this type's resources to ContentPanel and BtnPanel, and puts the content
 * panel at child index 0 with the caption panel after it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Fxr.Common.Ui;
namespace Dorrezo.Fxr.Common.Dialogs
{
  public class GradientDialogBase : DialogBase
  {
    protected GradientPanel DialogCaptionPanel;
    private IContainer components = null;

    public GradientDialogBase()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Passes through to the caption panel, writing Animated only on a change.
    /// </summary>
    protected bool AnimateCaptionPanel
    {
      get { return DialogCaptionPanel.Animated; }
      set
      {
        if (value != DialogCaptionPanel.Animated)
        {
          DialogCaptionPanel.Animated = value;
        }
      }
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
	    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GradientDialogBase));
	    this.DialogCaptionPanel = new Dorrezo.Fxr.Common.Ui.GradientPanel();
	    this.SuspendLayout();
	    // 
	    // ContentPanel
	    // 
	    resources.ApplyResources(this.ContentPanel, "ContentPanel");
	    // 
	    // BtnPanel
	    // 
	    resources.ApplyResources(this.BtnPanel, "BtnPanel");
	    // 
	    // DialogCaptionPanel
	    // 
	    this.DialogCaptionPanel.Animated = false;
	    resources.ApplyResources(this.DialogCaptionPanel, "DialogCaptionPanel");
	    this.DialogCaptionPanel.GradientBandEndColor = System.Drawing.Color.Orange;
	    this.DialogCaptionPanel.GradientBandStartColor = System.Drawing.Color.White;
	    this.DialogCaptionPanel.GradientEndColor = System.Drawing.Color.Blue;
	    this.DialogCaptionPanel.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(202)))), ((int)(((byte)(255)))));
	    this.DialogCaptionPanel.Name = "DialogCaptionPanel";
	    // 
	    // GradientDialogBase
	    // 
	    resources.ApplyResources(this, "$this");
	    this.Controls.Add(this.DialogCaptionPanel);
	    this.Name = "GradientDialogBase";
	    this.Controls.SetChildIndex(this.DialogCaptionPanel, 0);
	    this.Controls.SetChildIndex(this.ContentPanel, 0);
	    this.ResumeLayout(false);

    }
  }
}

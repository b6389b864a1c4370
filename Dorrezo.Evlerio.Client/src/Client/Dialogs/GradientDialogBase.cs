/*
 * Extends DialogBase with a GradientPanel caption whose gradient colours are set in
 * InitializeComponent. Animation starts off, and subclasses switch it through AnimateCaptionPanel.
 * The caption is added and then brought to the front of the z-order, followed by ContentPanel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Client.Dialogs
{
	/// <summary>
	/// Summary description for GradientDialogBase.
	/// </summary>
	public class GradientDialogBase : DialogBase
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Protected so subclasses can change the caption's text or colours.
		/// </summary>
		protected Dorrezo.Evlerio.Client.UI.GradientPanel DialogCaptionPanel;

		public GradientDialogBase()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Passes straight through to the caption panel's Animated and writes it only when the
		/// value changes.
		/// </summary>
		protected bool AnimateCaptionPanel
		{
			get
			{
				return this.DialogCaptionPanel.Animated;
			}

			set
			{
				if (value != this.DialogCaptionPanel.Animated)
				{
					this.DialogCaptionPanel.Animated = value;   
				}
			}
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GradientDialogBase));
			this.DialogCaptionPanel = new Dorrezo.Evlerio.Client.UI.GradientPanel();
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
			// CancelBtn
			// 
			resources.ApplyResources(this.CancelBtn, "CancelBtn");
			// 
			// OkBtn
			// 
			resources.ApplyResources(this.OkBtn, "OkBtn");
			// 
			// DialogCaptionPanel
			// 
			this.DialogCaptionPanel.Animated = false;
			resources.ApplyResources(this.DialogCaptionPanel, "DialogCaptionPanel");
			this.DialogCaptionPanel.GradientBandEndColor = System.Drawing.Color.Orange;
			this.DialogCaptionPanel.GradientBandStartColor = System.Drawing.Color.White;
			this.DialogCaptionPanel.GradientEndColor = System.Drawing.Color.Blue;
			this.DialogCaptionPanel.GradientStartColor = System.Drawing.Color.FromArgb(((System.Byte)(170)), ((System.Byte)(202)), ((System.Byte)(255)));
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
		#endregion
	}
}

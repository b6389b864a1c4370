/*
 * Base form that splits into a ContentPanel, where subclasses put their controls, and a button
 * panel holding OK and Cancel. Subclasses react through the OnOkButtonClick, OnCloseButtonClick
 * and OnCancelButtonClick hooks. The OK and Close hooks can cancel the close through
 * CancelEventArgs. Hiding the Cancel button through CancelButtonVisible turns OK into a Close
 * button that closes with DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Dorrezo.Evlerio.Client.Dialogs
{
	/// <summary>
	/// Summary description for DialogBase.
	/// </summary>
	public class DialogBase : System.Windows.Forms.Form
	{
		private IWin32Window _Owner = null;
		/// <summary>
		/// Read from OkBtn after InitializeComponent in the constructor, so that showing Cancel
		/// again can move OK back.
		/// </summary>
		private int _OkButtonOriginalLeftPosition = 0;	//used for removing usage of cancel button
		private bool _CancelButtonVisible = true;		//use to determine usage of cancel button
		protected System.Windows.Forms.Panel ContentPanel;
		protected System.Windows.Forms.Panel BtnPanel;
		private System.Windows.Forms.Panel ButtonPanel;
		public System.Windows.Forms.Button CancelBtn;
		public System.Windows.Forms.Button OkBtn;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
			
		public DialogBase()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_OkButtonOriginalLeftPosition = this.OkBtn.Left;
		}

		public DialogBase(System.Windows.Forms.IWin32Window owner) : this()
		{
			_Owner = owner;
		}

		/// <summary>
		/// Get/Set the Enabled property of the OK button.
		/// Used in Edit dialogs.
		/// </summary>
		protected bool OkButtonEnabled
		{
			get { return this.OkBtn.Enabled; }
			set { this.OkBtn.Enabled = value; }
		}

		/// <summary>
		/// Get the Bounds property of the OK button.
		/// </summary>
		protected Rectangle OkButtonBounds
		{
			get { return this.OkBtn.Bounds; }
		}
		protected bool CancelButtonVisible
		{
			get { return this._CancelButtonVisible; }
			// Acts only on a real change, so the toggle below always sets the new value. Hiding
			// Cancel moves OK into Cancel's place and clears CancelButton. Escape still closes the
			// form through DialogBase_KeyDown.
			set
			{
				if (value != this._CancelButtonVisible)
				{
					this._CancelButtonVisible = !_CancelButtonVisible;
					this.CancelBtn.Visible = this._CancelButtonVisible;
					if (_CancelButtonVisible)
					{
						this.OkBtn.Text = SR.DialogBaseOkText;
						this.OkBtn.Left = _OkButtonOriginalLeftPosition;
						this.CancelButton = this.CancelBtn;
					}
					else
					{
						this.OkBtn.Text = SR.DialogBaseCloseText;
						this.OkBtn.Left = this.CancelBtn.Left;
						this.CancelButton = null;
					}
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogBase));
			this.ContentPanel = new System.Windows.Forms.Panel();
			this.ButtonPanel = new System.Windows.Forms.Panel();
			this.BtnPanel = new System.Windows.Forms.Panel();
			this.OkBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.ButtonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// ContentPanel
			// 
			resources.ApplyResources(this.ContentPanel, "ContentPanel");
			this.ContentPanel.Name = "ContentPanel";
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.BackColor = System.Drawing.Color.Transparent;
			this.ButtonPanel.Controls.Add(this.BtnPanel);
			this.ButtonPanel.Controls.Add(this.OkBtn);
			this.ButtonPanel.Controls.Add(this.CancelBtn);
			resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
			this.ButtonPanel.Name = "ButtonPanel";
			this.ButtonPanel.Layout += new System.Windows.Forms.LayoutEventHandler(this.ButtonPanel_Layout);
			// 
			// BtnPanel
			// 
			this.BtnPanel.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.BtnPanel, "BtnPanel");
			this.BtnPanel.Name = "BtnPanel";
			// 
			// OkBtn
			// 
			resources.ApplyResources(this.OkBtn, "OkBtn");
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.UseVisualStyleBackColor = true;
			this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
			// 
			// CancelBtn
			// 
			resources.ApplyResources(this.CancelBtn, "CancelBtn");
			this.CancelBtn.DialogResult = DialogResult.Cancel;
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.UseVisualStyleBackColor = true;
			this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
			// 
			// DialogBase
			// 
			this.AcceptButton = this.OkBtn;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CancelBtn;
			this.Controls.Add(this.ButtonPanel);
			this.Controls.Add(this.ContentPanel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DialogBase";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DialogBase_KeyDown);
			this.ButtonPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Ok Method Overrides
		protected virtual void OnOkButtonClick(CancelEventArgs e)
		{
		}
		#endregion

		#region Close Method Overrides
		protected virtual void OnCloseButtonClick(CancelEventArgs e)
		{
		}
		#endregion

		#region Cancel Method Overrides
		protected virtual void OnCancelButtonClick(System.EventArgs e)
		{
		}
		#endregion

		/// <summary>
		/// Makes Enter press OK again if a subclass changed AcceptButton.
		/// </summary>
		protected void SetOkAsDefaultButton()
		{
			this.AcceptButton = this.OkBtn;
		}


		#region -- Private Events --
		/// <summary>
		/// In Close mode the Close hook runs and the result is Cancel. Otherwise the OK hook runs
		/// and the result is OK. If the hook sets Cancel, the form stays open and DialogResult is
		/// left unchanged.
		/// </summary>
		private void OkBtn_Click(object sender, System.EventArgs e)
		{
			if (!_CancelButtonVisible)
			{
				System.ComponentModel.CancelEventArgs closeEventArgs = new System.ComponentModel.CancelEventArgs(false);
				this.OnCloseButtonClick(closeEventArgs);
				if (closeEventArgs.Cancel)
				{
					return;
				}

				this.DialogResult = DialogResult.Cancel;
			}
			else
			{
				System.ComponentModel.CancelEventArgs okEventArgs = new System.ComponentModel.CancelEventArgs(false);
				this.OnOkButtonClick(okEventArgs);
				if (okEventArgs.Cancel)
				{
					return;
				}

				this.DialogResult = DialogResult.OK;
			}

			this.Close();
		}

		/// <summary>
		/// Only calls the hook. Closing comes from CancelBtn.DialogResult being Cancel, which ends
		/// a modal dialog.
		/// </summary>
		private void CancelBtn_Click(object sender, System.EventArgs e)
		{
			OnCancelButtonClick(e);
		}

		/// <summary>
		/// KeyPreview is on, so the form sees Escape before the focused control. Only a plain
		/// Escape closes, and this path skips OnCancelButtonClick.
		/// </summary>
		private void DialogBase_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (!e.Alt && !e.Control && !e.Shift && e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				e.Handled = true;
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
		}

		/// <summary>
		/// Stretches BtnPanel from the left edge up to the OK button, at full panel height, on each
		/// layout of ButtonPanel.
		/// </summary>
		private void ButtonPanel_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			this.BtnPanel.Bounds = new Rectangle(0, 0, OkBtn.Left, ButtonPanel.Height);

		}
		#endregion 
	}
}

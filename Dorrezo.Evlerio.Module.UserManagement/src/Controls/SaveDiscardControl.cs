/*
 * Shows Save and Discard buttons and re-raises their clicks as SaveButtonClicked and
 * DiscardButtonClicked, with this control as the sender, so owners need not reach into the
 * buttons. The two Enabled properties pass straight through to the buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.UserManagement.Controls
{
	[ToolboxItem(false)]
	public class SaveDiscardControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox gbxLine1;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnDiscard;

		public SaveDiscardControl()	{
            InitializeComponent();
		}

		#region Events
		public event EventHandler DiscardButtonClicked;
		public event EventHandler SaveButtonClicked;
		#endregion

		#region Properties

		public bool DiscardButtonEnabled
		{
			get { return btnDiscard.Enabled; }
			set { btnDiscard.Enabled = value; }
		}

		public bool SaveButtonEnabled
		{
			get { return btnSave.Enabled; }
			set { btnSave.Enabled = value; }
		}
		
		#endregion

		private void ButtonDiscardClicked(object sender, System.EventArgs e)
		{
			// Nothing happens when no handler is attached; the same holds for the Save event
			// below.
			if (DiscardButtonClicked != null)
				DiscardButtonClicked(this, e);
		}

		private void ButtonSaveClicked(object sender, System.EventArgs e)
		{
			if (SaveButtonClicked != null)
				SaveButtonClicked(this, e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveDiscardControl));
			gbxLine1 = new System.Windows.Forms.GroupBox();
			btnSave = new System.Windows.Forms.Button();
			btnDiscard = new System.Windows.Forms.Button();
			SuspendLayout();
			//
			// gbxLine1
			//
			resources.ApplyResources(gbxLine1, "gbxLine1");
			gbxLine1.Name = "gbxLine1";
			gbxLine1.TabStop = false;
			//
			// btnSave
			//
			resources.ApplyResources(btnSave, "btnSave");
			btnSave.Name = "btnSave";
			btnSave.UseVisualStyleBackColor = true;
			btnSave.Click += new System.EventHandler(ButtonSaveClicked);
			//
			// btnDiscard
			//
			resources.ApplyResources(btnDiscard, "btnDiscard");
			btnDiscard.Name = "btnDiscard";
			btnDiscard.UseVisualStyleBackColor = true;
			btnDiscard.Click += new System.EventHandler(ButtonDiscardClicked);
			//
			// SaveDiscardControl
			//
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(btnDiscard);
			Controls.Add(btnSave);
			Controls.Add(gbxLine1);
			Name = "SaveDiscardControl";
			ResumeLayout(false);
		}
	}
}

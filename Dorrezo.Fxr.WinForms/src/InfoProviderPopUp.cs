/*
 * Shows text in a read-only editor inside a modal window that blocks until it closes. A zero-sized
 * dummy control takes focus when the form loads, so the editor shows no caret. Return or Escape
 * pressed in either control closes the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinEditors;

namespace Dorrezo.Fxr.WinForms
{
	/// <summary>
	/// Pop-up window that shows informational text.
	/// </summary>
	public class InfoProviderPopUp : Form
	{
		private System.ComponentModel.IContainer components = null;

		public InfoProviderPopUp()
		{
			InitializeComponent();
			InitializePopUp();
		}

		private void InitializePopUp()
		{
			_InfoTextView.Appearance.BackColor = Color.White;
			_InfoTextView.Appearance.BackColor2 = Color.White;

			// Both controls share one handler, so the keys work whichever of them holds focus.
			_InfoTextView.KeyDown += OnKeyDown;
			_FocusDummy.KeyDown += OnKeyDown;
			// At 0x0 the dummy is invisible but can still take focus.
			Controls.Add(_FocusDummy);
		}

		public void Show(IWin32Window parent, string text)
		{
			_InfoTextView.Value = text;
			ShowDialog(parent);
		}

		public void Show(string text)
		{
			_InfoTextView.Value = text;
			ShowDialog();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			HideTextBoxCaret();
		}

		private void HideTextBoxCaret()
		{
			_FocusDummy.Select();
			_FocusDummy.Focus();
		}

		private readonly Control _FocusDummy = new Control
		{
			BackColor = Color.White,
			Size = new Size(0, 0),
			Location = new Point(0, 0)
		};

		private void OnKeyDown(object sender, KeyEventArgs e)
		{
			// This raises the form's own KeyDown event with the child's key data.
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Escape)
			{
				Close();
			}
			// Pressing Ctrl moves focus back to the dummy and hides the caret again.
			if (e.KeyCode == Keys.ControlKey)
			{
				HideTextBoxCaret();
			}
		}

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
		private UltraFormattedTextEditor _InfoTextView;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			_InfoTextView = new UltraFormattedTextEditor();
			SuspendLayout();

			// 
			// _InfoTextView
			// 
			var appearance5 = new Infragistics.Win.Appearance();
			appearance5.Cursor = Cursors.Default;
			_InfoTextView.Appearance = appearance5;
			_InfoTextView.BorderStyle = UIElementBorderStyle.Etched;
			_InfoTextView.Dock = DockStyle.Fill;
			_InfoTextView.Location = new Point(0, 0);
			_InfoTextView.Name = "_InfoTextView";
			_InfoTextView.ReadOnly = true;
			_InfoTextView.Size = new Size(505, 309);
			_InfoTextView.TabIndex = 0;
			_InfoTextView.UseFlatMode = DefaultableBoolean.True;
			_InfoTextView.Value = "";

			// 
			// InfoProviderPopUp
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(505, 309);
			Controls.Add(_InfoTextView);
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "InfoProviderPopUp";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			Text = "Info";
			ResumeLayout(false);
		}
		#endregion

	}
}

/*
 * Shows a modal dialog with a message, an optional caption and icon, and two flat buttons, and
 * returns the clicked button's code as an int. ShowDialogI resets the static _ReturnValue, fills
 * and shows a new instance, and returns the value that ButtonClick stored before the form closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Patient.Phr.Dialogs
{
	/// <summary>
	/// Encapsulates the display of a Message Dialog
	/// </summary>
	public class MessageDialogWithOptions : System.Windows.Forms.Form
	{
		/// <summary>
		/// Static so ShowDialogI can still read it after the using block has disposed the form: 2
		/// for the button tagged "2", otherwise 0. It is shared by all instances, so a nested call
		/// overwrites it.
		/// </summary>
		private static int _ReturnValue;

		private Panel _HeaderPanel;
		private Label _TextLabel;
		private Button _NoButton;
		private PictureBox _PictureBox;
		private Panel panel3;
		private Panel panel2;
		private Panel _ButtonPanel;
		private Panel panel4;
		private Button button1;

		/// <summary>Required designer variable.</summary>
		private System.ComponentModel.IContainer components = null;

		internal MessageDialogWithOptions()
		{
			InitializeComponent();
		}

		public static int ShowDialogI(
			IWin32Window owner,
			string text,
			string caption,
			MessageBoxButtons buttons,
			MessageBoxDefaultButton defaultButton,
			MessageBoxIcon icon)
		{

			DialogResult lannetorResult = DialogResult.None;
			// Reset before showing, so a dialog closed with Escape or the title bar returns 0 and
			// not the previous call's result.
			_ReturnValue = 0;
			using (MessageDialogWithOptions lannetor = new MessageDialogWithOptions())
			{
				lannetor._TextLabel.Text = text;
				// A null or empty caption keeps the form's existing title.
				if (false == string.IsNullOrEmpty(caption))
				{
					lannetor.Text = caption;
				}

				// enable desired Icon
				lannetor.SetIcon(icon);

				if (owner != null)
				{
					lannetorResult = lannetor.ShowDialog(owner);
				}
				else
				{
					lannetorResult = lannetor.ShowDialog();
				}
			}
			return _ReturnValue;
		}

		/// <summary>
		/// sets the desired icon for the dialog
		/// </summary>
		/// <param name="icon"></param>
		private void SetIcon(MessageBoxIcon icon)
		{
			Bitmap bmpIcon = null;
			// Hand, Asterisk, Question and Exclamation, and their enum aliases such as Error,
			// Information and Warning, get a system bitmap. None and any other value leave null,
			// which hides the picture box.
			switch (icon)
			{
				case MessageBoxIcon.Hand:
					bmpIcon = SystemIcons.Error.ToBitmap();
					break;
				case MessageBoxIcon.Asterisk:
					bmpIcon = SystemIcons.Information.ToBitmap();
					break;
				case MessageBoxIcon.None:
					bmpIcon = null;
					break;
				case MessageBoxIcon.Question:
					bmpIcon = SystemIcons.Question.ToBitmap();
					break;
				case MessageBoxIcon.Exclamation:
					bmpIcon = SystemIcons.Warning.ToBitmap();
					break;
			}
			this._PictureBox.Image = bmpIcon;
			if (bmpIcon != null)
			{
				this._PictureBox.Visible = true;
			}
			else
			{
				this._PictureBox.Visible = false;
			}
		}
		private void ShowHideDetailButtonClick(object sender, EventArgs e)
		{
		}
		private void ButtonClick(object sender, EventArgs e)
		{
			if (sender is Button)
			{
				Button btn = (Button)sender;
				// Tags are compared as strings. _NoButton carries "2" and yields 2, while button1
				// carries "0" and, like an untagged button, yields 0.
				if (btn.Tag != null && ((string)btn.Tag).Equals("2"))
				{
					_ReturnValue = 2;
				}
				else
				{
					_ReturnValue = 0;
				}
			}
			this.Close();
		}
		private void MessageDialogWithDetailLoad(object sender, EventArgs e)
		{
		}
		private void MessageDialogWithDetailInternal_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is set on the form, so this handler sees Escape before the focused button
			// does. Escape pressed with any modifier held is ignored.
			if (e.Alt == false && e.Control == false && e.Shift == false
				// Escape wird gerade nur gefangen!
				&& e.KeyCode == Keys.Escape)
			{
				e.Handled = true;
				this.DialogResult = DialogResult.Cancel;
				this.Close();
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
			// The bitmap from SetIcon belongs to this form. It is detached from the picture box
			// before it is disposed, so the control never holds a disposed image.
			if (disposing && this._PictureBox != null && this._PictureBox.Image != null)
			{
				Image image = this._PictureBox.Image;
				this._PictureBox.Image = null;
				image.Dispose();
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
			this._HeaderPanel = new Panel();
			this.panel3 = new Panel();
			this._TextLabel = new Label();
			this._PictureBox = new PictureBox();
			this._NoButton = new Button();
			this.panel2 = new Panel();
			this._ButtonPanel = new Panel();
			this.panel4 = new Panel();
			this.button1 = new Button();
			this._HeaderPanel.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._PictureBox)).BeginInit();
			this.panel2.SuspendLayout();
			this._ButtonPanel.SuspendLayout();
			this.panel4.SuspendLayout();
			base.SuspendLayout();
			// 
			// _HeaderPanel
			// 
			this._HeaderPanel.Controls.Add(this.panel3);
			this._HeaderPanel.Dock = DockStyle.Top;
			this._HeaderPanel.Location = new Point(0, 0);
			this._HeaderPanel.Name = "_HeaderPanel";
			this._HeaderPanel.Size = new Size(344, 47);
			this._HeaderPanel.TabIndex = 0;
			// 
			// panel3
			// 
			this.panel3.AutoSize = true;
			this.panel3.Controls.Add(this._TextLabel);
			this.panel3.Controls.Add(this._PictureBox);
			this.panel3.Location = new Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(344, 47);
			this.panel3.TabIndex = 2;
			// 
			// _TextLabel
			// 
			this._TextLabel.AutoSize = true;
			this._TextLabel.Location = new Point(47, 16);
			this._TextLabel.Name = "_TextLabel";
			this._TextLabel.Size = new Size(150, 13);
			this._TextLabel.TabIndex = 0;
			this._TextLabel.Text = "Ausgewählte Einträge löschen";
			// 
			// _PictureBox
			// 
			this._PictureBox.Location = new Point(7, 7);
			this._PictureBox.Name = "_PictureBox";
			this._PictureBox.Size = new Size(37, 32);
			this._PictureBox.TabIndex = 1;
			this._PictureBox.TabStop = false;
			// 
			// _NoButton
			// 
			this._NoButton.Dock = DockStyle.Fill;
			this._NoButton.FlatStyle = FlatStyle.Flat;
			this._NoButton.Location = new Point(0, 0);
			this._NoButton.Name = "_NoButton";
			this._NoButton.Size = new Size(324, 50);
			this._NoButton.TabIndex = 1;
			this._NoButton.Tag = "2";
			this._NoButton.Text = "Eintrag in Karteikarte löschen";
			this._NoButton.UseVisualStyleBackColor = true;
			this._NoButton.Click += new EventHandler(this.ButtonClick);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this._NoButton);
			this.panel2.Location = new Point(5, 3);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(324, 50);
			this.panel2.TabIndex = 3;
			// 
			// _ButtonPanel
			// 
			this._ButtonPanel.Controls.Add(this.panel4);
			this._ButtonPanel.Controls.Add(this.panel2);
			this._ButtonPanel.Location = new Point(7, 53);
			this._ButtonPanel.Name = "_ButtonPanel";
			this._ButtonPanel.Size = new Size(332, 115);
			this._ButtonPanel.TabIndex = 1;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.button1);
			this.panel4.Location = new Point(3, 59);
			this.panel4.Name = "panel4";
			this.panel4.Size = new Size(322, 50);
			this.panel4.TabIndex = 4;
			// 
			// button1
			// 
			this.button1.Dock = DockStyle.Fill;
			this.button1.FlatStyle = FlatStyle.Flat;
			this.button1.Location = new Point(0, 0);
			this.button1.Name = "button1";
			this.button1.Size = new Size(322, 50);
			this.button1.TabIndex = 2;
			this.button1.Tag = "0";
			this.button1.Text = "Abbrechen";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.ButtonClick);
			// 
			// MessageDialogWithOptions
			// 
			base.AutoScaleDimensions = new SizeF(6F, 13F);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			base.ClientSize = new Size(344, 172);
			base.Controls.Add(this._ButtonPanel);
			base.Controls.Add(this._HeaderPanel);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.KeyPreview = true;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.MinimumSize = new Size(350, 32);
			base.Name = "MessageDialogWithOptions";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			base.Load += new EventHandler(this.MessageDialogWithDetailLoad);
			base.KeyDown += new KeyEventHandler(this.MessageDialogWithDetailInternal_KeyDown);
			this._HeaderPanel.ResumeLayout(false);
			this._HeaderPanel.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._PictureBox)).EndInit();
			this.panel2.ResumeLayout(false);
			this._ButtonPanel.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		#endregion
	}
}

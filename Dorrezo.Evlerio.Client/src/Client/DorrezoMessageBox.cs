using System.Windows.Forms;

namespace Dorrezo.Evlerio.Client
{
	/// <summary>
	/// The client's message box, with the client's captions and button texts. A null
	/// owner shows the box without an owner window.
	/// </summary>
	public static class DorrezoMessageBox
	{
		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options, string helpFilePath, HelpNavigator navigator, object param)
		{
			if (string.IsNullOrEmpty(helpFilePath))
			{
				return Show(owner, text, caption, buttons, icon, defaultButton, options);
			}
			return owner == null
				? MessageBox.Show(text, caption, buttons, icon, defaultButton, options, helpFilePath, navigator, param)
				: MessageBox.Show(owner, text, caption, buttons, icon, defaultButton, options, helpFilePath, navigator, param);
		}

		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return Show(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, 0);
		}

		public static DialogResult Show(IWin32Window owner, string text, string caption)
		{
			return Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
		}

		public static DialogResult Show(IWin32Window owner, string text)
		{
			return Show(owner, text, string.Empty);
		}

		public static DialogResult ShowError(IWin32Window owner, string text)
		{
			return Show(owner, text, SR.MessageDialogErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static DialogResult ShowError(string text)
		{
			return ShowError(null, text);
		}

		public static DialogResult ShowStop(IWin32Window owner, string text)
		{
			return Show(owner, text, SR.MessageDialogStopCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
		}

		public static DialogResult ShowInformation(IWin32Window owner, string text)
		{
			return Show(owner, text, SR.MessageDialogInfoCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public static DialogResult YesNo(IWin32Window owner, string text, MessageBoxDefaultButton defaultButton)
		{
			return Show(owner, text, SR.MessageDialogQuestionCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, defaultButton, 0);
		}

		public static DialogResult YesNoCancel(IWin32Window owner, string text, MessageBoxDefaultButton defaultButton)
		{
			return Show(owner, text, SR.MessageDialogQuestionCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, defaultButton, 0);
		}

		/// <summary>
		/// The box with the client's own button captions (SR's DorrezoMessageBox_ texts), so a
		/// question reads "Ja"/"Nein" whatever language the system's message box speaks.
		/// </summary>
		private static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options)
		{
			DialogResult[] results;
			switch (buttons)
			{
				case MessageBoxButtons.OKCancel: results = new[] { DialogResult.OK, DialogResult.Cancel }; break;
				case MessageBoxButtons.AbortRetryIgnore: results = new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore }; break;
				case MessageBoxButtons.YesNoCancel: results = new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }; break;
				case MessageBoxButtons.YesNo: results = new[] { DialogResult.Yes, DialogResult.No }; break;
				case MessageBoxButtons.RetryCancel: results = new[] { DialogResult.Retry, DialogResult.Cancel }; break;
				default: results = new[] { DialogResult.OK }; break;
			}
			using (Form box = new Form())
			{
				box.Text = caption;
				box.FormBorderStyle = FormBorderStyle.FixedDialog;
				box.MinimizeBox = box.MaximizeBox = box.ShowInTaskbar = false;
				box.StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
				System.Drawing.Icon image = IconOf(icon);
				int left = 12;
				if (image != null)
				{
					box.Controls.Add(new PictureBox { Image = image.ToBitmap(), Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(32, 32) });
					left = 56;
				}
				System.Drawing.Size textSize = TextRenderer.MeasureText(text ?? string.Empty, box.Font, new System.Drawing.Size(500, 0), TextFormatFlags.WordBreak);
				Label message = new Label { Text = text, AutoSize = false, Size = new System.Drawing.Size(textSize.Width + 4, textSize.Height + 4), Location = new System.Drawing.Point(left, 14) };
				box.Controls.Add(message);
				int textBottom = System.Math.Max(44, 18 + textSize.Height);
				int row = 12 + results.Length * 81;
				int width = System.Math.Max(row + 12, left + textSize.Width + 28);
				for (int i = 0; i < results.Length; i++)
				{
					Button button = new Button { Text = ButtonText(results[i]), DialogResult = results[i], Size = new System.Drawing.Size(75, 25) };
					button.Location = new System.Drawing.Point((width - row) / 2 + 12 + i * 81, textBottom + 16);
					box.Controls.Add(button);
					// The default button also has the focus, as in the system's box: a focused button
					// takes Return and Space itself, so the first one answered whatever the default.
					if (i == (int)defaultButton / 0x100)
					{
						box.AcceptButton = button;
						box.ActiveControl = button;
					}
					if (results[i] == DialogResult.Cancel || results.Length == 1) box.CancelButton = button;
				}
				box.ClientSize = new System.Drawing.Size(width, textBottom + 53);
				return owner == null ? box.ShowDialog() : box.ShowDialog(owner);
			}
		}

		/// <summary>The system icon of a message box kind (none for the others).</summary>
		internal static System.Drawing.Icon IconOf(MessageBoxIcon icon)
		{
			switch (icon)
			{
				case MessageBoxIcon.Error: return System.Drawing.SystemIcons.Error;
				case MessageBoxIcon.Question: return System.Drawing.SystemIcons.Question;
				case MessageBoxIcon.Warning: return System.Drawing.SystemIcons.Warning;
				case MessageBoxIcon.Information: return System.Drawing.SystemIcons.Information;
				default: return null;
			}
		}

		/// <summary>The client's caption of a message box button (also the detail message dialog's).</summary>
		internal static string ButtonText(DialogResult result)
		{
			switch (result)
			{
				case DialogResult.Yes: return SR.DorrezoMessageBox_Yes;
				case DialogResult.No: return SR.DorrezoMessageBox_No;
				case DialogResult.Cancel: return SR.DorrezoMessageBox_Cancel;
				case DialogResult.Abort: return SR.DorrezoMessageBox_Abort;
				case DialogResult.Retry: return SR.DorrezoMessageBox_Retry;
				case DialogResult.Ignore: return SR.DorrezoMessageBox_Ignore;
				default: return SR.DorrezoMessageBox_OK;
			}
		}
	}
}

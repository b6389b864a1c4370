using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Client.Dialogs
{
	/// <summary>
	/// A message box with a details text that a button shows and hides. It supports the one- and
	/// two-button sets of MessageBoxButtons.
	/// </summary>
	internal class MessageDialogWithDetailInternal : Form
	{
		private const int _CollapsedHeight = 150;
		private const int _ExpandedHeight = 330;

		private readonly TextBox _DetailBox;
		private readonly Button _DetailButton;

		private MessageDialogWithDetailInternal(string message, string detail, string caption, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton, MessageBoxIcon icon, bool openedDetail)
		{
			Text = caption ?? string.Empty;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(460, _CollapsedHeight);

			PictureBox iconBox = new PictureBox { Location = new Point(12, 12), Size = new Size(32, 32) };
			Icon systemIcon = DorrezoMessageBox.IconOf(icon);
			if (systemIcon != null)
			{
				iconBox.Image = systemIcon.ToBitmap();
			}
			Label messageLabel = new Label { Text = message ?? string.Empty, Location = new Point(56, 12), Size = new Size(392, 80) };
			_DetailButton = new Button { Location = new Point(12, 110), Width = 120 };
			_DetailButton.Click += delegate { SetDetailVisible(!_DetailBox.Visible); };
			_DetailBox = new TextBox
			{
				Text = detail ?? string.Empty,
				Multiline = true,
				ReadOnly = true,
				ScrollBars = ScrollBars.Both,
				Location = new Point(12, _CollapsedHeight),
				Size = new Size(436, _ExpandedHeight - _CollapsedHeight - 12)
			};
			Controls.AddRange(new Control[] { iconBox, messageLabel, _DetailButton, _DetailBox });

			DialogResult[] results = GetResults(buttons);
			Button[] resultButtons = new Button[results.Length];
			for (int i = 0; i < results.Length; i++)
			{
				resultButtons[i] = new Button
				{
					Text = DorrezoMessageBox.ButtonText(results[i]),
					DialogResult = results[i],
					Location = new Point(460 - 87 * (results.Length - i), 110)
				};
				Controls.Add(resultButtons[i]);
			}
			int defaultIndex = defaultButton == MessageBoxDefaultButton.Button2 ? 1 : 0;
			AcceptButton = resultButtons[Math.Min(defaultIndex, resultButtons.Length - 1)];
			CancelButton = resultButtons[resultButtons.Length - 1];
			ActiveControl = (Control)AcceptButton;

			SetDetailVisible(openedDetail);
		}

		public static DialogResult ShowDialog(IWin32Window owner, string message, string detail, string caption, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton, MessageBoxIcon icon, bool openedDetail)
		{
			using (MessageDialogWithDetailInternal dialog = new MessageDialogWithDetailInternal(message, detail, caption, buttons, defaultButton, icon, openedDetail))
			{
				return owner == null ? dialog.ShowDialog() : dialog.ShowDialog(owner);
			}
		}

		private void SetDetailVisible(bool visible)
		{
			_DetailBox.Visible = visible;
			_DetailButton.Text = visible ? SR.MessageDialogWithDetailInternal_HideDetail : SR.MessageDialogWithDetailInternal_ShowDetail;
			ClientSize = new Size(ClientSize.Width, visible ? _ExpandedHeight : _CollapsedHeight);
		}

		private static DialogResult[] GetResults(MessageBoxButtons buttons)
		{
			switch (buttons)
			{
				case MessageBoxButtons.OK:
					return new DialogResult[] { DialogResult.OK };
				case MessageBoxButtons.OKCancel:
					return new DialogResult[] { DialogResult.OK, DialogResult.Cancel };
				case MessageBoxButtons.YesNo:
					return new DialogResult[] { DialogResult.Yes, DialogResult.No };
				case MessageBoxButtons.RetryCancel:
					return new DialogResult[] { DialogResult.Retry, DialogResult.Cancel };
				default:
					throw new NotSupportedException(SR.MessageDialogDoesntSupportThreeButtons);
			}
		}
	}
}

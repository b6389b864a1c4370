using System.Windows.Forms;

namespace Dorrezo.Evlerio.Client
{
	/// <summary>
	/// The client's message box: the Windows Forms MessageBox with the client's captions. A null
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

		private static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options)
		{
			return owner == null
				? MessageBox.Show(text, caption, buttons, icon, defaultButton, options)
				: MessageBox.Show(owner, text, caption, buttons, icon, defaultButton, options);
		}
	}
}

/*
 * A stateless static facade for showing message boxes. The full-argument overloads pass straight
 * through, while the shorter ones fill in defaults and then route through a sibling overload.
 * Owner-less variants call their owner-taking twin, and the two-argument YesNo and YesNoCancel
 * supply a default button before delegating. A change to a twin overload therefore also changes
 * each variant that calls it.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;

namespace Dorrezo.Evlerio.Client.UI
{
	/// <summary>
	/// Every member forwards to DorrezoMessageBox, so a change there changes every dialog shown
	/// through this class.
	/// </summary>
	public static class MessageDialog
	{
		/// <summary>
		/// This is the only overload that carries the help file, navigator and param through; each
		/// argument is passed on unaltered.
		/// </summary>
		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options, string helpFilePath, HelpNavigator navigator, object param)
		{
			return DorrezoMessageBox.Show(owner, text, caption, buttons, icon, defaultButton, options, helpFilePath, navigator, param);
		}

		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return DorrezoMessageBox.Show(owner, text, caption, buttons, icon);
		}

		/// <summary>
		/// This method returns void, so the caller cannot learn which button closed the box.
		/// </summary>
		public static void Show(Control owner, string text)
		{
			DorrezoMessageBox.Show(owner, text);
		}

		public static void Show(Control owner, string text, string caption)
		{
			DorrezoMessageBox.Show(owner, text, caption);
		}

		public static void ShowWarning(Control owner, string text)
		{
			// The caption comes from the SR resource, not from the caller.
			DorrezoMessageBox.Show(owner, text, SR.MessageDialogWarningCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		public static void ShowWarning(string text)
		{
			// Overloads without an owner pass a null owner on to DorrezoMessageBox.
			ShowWarning(null, text);
		}

		public static void ShowError(Control owner, string text)
		{
			DorrezoMessageBox.ShowError(owner, text);
		}

		public static void ShowError(string text)
		{
			ShowError(null, text);
		}

		public static void ShowStop(Control owner, string text)
		{
			DorrezoMessageBox.ShowStop(owner, text);
		}

		public static void ShowStop(string text)
		{
			ShowStop(null, text);
		}

		public static void ShowInformation(string text)
		{
			ShowInformation(null, text);
		}

		public static void ShowInformation(Control owner, string text)
		{
			DorrezoMessageBox.ShowInformation(owner, text);
		}

		/// <summary>
		/// The DialogResult comes back unchanged from DorrezoMessageBox.YesNo, so callers compare
		/// it against DialogResult.Yes or DialogResult.No.
		/// </summary>
		public static DialogResult YesNo(Control owner, string text, MessageBoxDefaultButton defaultButton)
		{
			return DorrezoMessageBox.YesNo(owner, text, defaultButton);
		}

		public static DialogResult YesNo(Control owner, string text)
		{
			// Button1 makes the first button, Yes, the default answer.
			return YesNo(owner, text, MessageBoxDefaultButton.Button1);
		}

		public static DialogResult YesNoCancel(Control owner, string text, MessageBoxDefaultButton defaultButton)
		{
			return DorrezoMessageBox.YesNoCancel(owner, text, defaultButton);
		}

		/// <summary>
		/// This follows the same default as YesNo: Button1 preselects Yes, so pressing Enter
		/// confirms.
		/// </summary>
		public static DialogResult YesNoCancel(Control owner, string text)
		{
			return YesNoCancel(owner, text, MessageBoxDefaultButton.Button1);
		}
	}
}

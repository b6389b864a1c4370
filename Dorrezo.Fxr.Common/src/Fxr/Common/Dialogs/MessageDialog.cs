/*
 * Gives the application one static entry point for message boxes and forwards every call to
 * DorrezoMessageBox. Overloads without an owner pass null on. The warning overloads build their
 * own call with a resource caption, an OK button and the exclamation icon. The question overloads
 * return the clicked DialogResult so callers can branch on Yes, No or Cancel.
 */
using System.Windows.Forms;
using Dorrezo.Fxr.Common.Resources;

namespace Dorrezo.Fxr.Common.Dialogs {
    public static class MessageDialog {
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons,
                                        MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options,
                                        string helpFilePath, HelpNavigator navigator, object param) {
            // Passes straight through to DorrezoMessageBox; all overloads here only forward or add
            // defaults.
            return DorrezoMessageBox.Show(owner, text, caption, buttons, icon, defaultButton, options, helpFilePath, navigator, param);
        }

        public static void Show(Control owner, string text) {
            DorrezoMessageBox.Show(owner, text);
        }

        public static void Show(Control owner, string text, string caption) {
            DorrezoMessageBox.Show(owner, text, caption);
        }

        /// <summary>
        /// The error, stop and information variants use dedicated DorrezoMessageBox methods, but
        /// the warning box is put together here from the general Show overload, so its caption
        /// comes from AppResources.MessageDialogWarningCaption.
        /// </summary>
        public static void ShowWarning(Control owner, string text) {
            DorrezoMessageBox.Show(owner, text, AppResources.MessageDialogWarningCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public static void ShowWarning(string text) {
            // A null owner is passed on to DorrezoMessageBox, which decides how to show the box
            // without an owner.
            ShowWarning(null, text);
        }

        public static void ShowError(Control owner, string text) {
            DorrezoMessageBox.ShowError(owner, text);
        }

        public static void ShowError(string text) {
            ShowError(null, text);
        }

        public static void ShowStop(Control owner, string text) {
            DorrezoMessageBox.ShowStop(owner, text);
        }

        public static void ShowStop(string text) {
            ShowStop(null, text);
        }

        /// <summary>
        /// Like the other owner-less overloads, this calls its owner-taking sibling with null.
        /// </summary>
        public static void ShowInformation(string text) {
            ShowInformation(null, text);
        }

        public static void ShowInformation(Control owner, string text) {
            DorrezoMessageBox.ShowInformation(owner, text);
        }

        public static DialogResult YesNo(Control owner, string text, MessageBoxDefaultButton defaultButton) {
            return DorrezoMessageBox.YesNo(owner, text, defaultButton);
        }

        /// <summary>
        /// Without an explicit default, Button1 (Yes) is preselected, so pressing Enter answers
        /// Yes.
        /// </summary>
        public static DialogResult YesNo(Control owner, string text) {
            return YesNo(owner, text, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult YesNoCancel(Control owner, string text, MessageBoxDefaultButton defaultButton) {
            return DorrezoMessageBox.YesNoCancel(owner, text, defaultButton);
        }

        /// <summary>
        /// Same rule as YesNo: Button1, the Yes button, is the default.
        /// </summary>
        public static DialogResult YesNoCancel(Control owner, string text) {
            return YesNoCancel(owner, text, MessageBoxDefaultButton.Button1);
        }
    }
}

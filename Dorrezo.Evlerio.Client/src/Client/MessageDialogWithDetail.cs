/*
 * Shows a message dialog with a separate detail text, in the manner of MessageBox. Every overload
 * fills in defaults and ends in the eight-argument ShowDialog. That method raises the AppRuntime
 * modal dialog count, picks an owner window that the calling thread can use, hands off to
 * MessageDialogWithDetailInternal.ShowDialog, and lowers the count again. The Error, Info,
 * Question and Warning families differ only in the SR caption and the icon they pass.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;

namespace Dorrezo.Evlerio.Client
{
    /// <summary>
    /// This is a static (shared) class for showing pre-defined with MessageDialogWithDetail dialog.<br/>
    /// It's like <see cref="System.Windows.Forms.MessageBox"/>.
    /// In addition, this class let you specify text and caption of buttons when this dialog are showed.
    /// </summary>
    public class MessageDialogWithDetail
    {
        /// <summary>
        /// No owner and a single OK button; the final true makes the detail section start opened,
        /// which only this method and ShowErrorWithDetailOpened request.
        /// </summary>
        public static DialogResult ShowInfoWithDetailOpened(string message, string detail)
        {
            return ShowDialog(null, message, detail, SR.MessageDialogInfoCaption,
                              MessageBoxButtons.OK, MessageBoxDefaultButton.Button1,
                              MessageBoxIcon.Information, true);
        }

        /// <summary>
        /// Same path as ShowInfoWithDetailOpened, but with the error caption and error icon.
        /// </summary>
        public static DialogResult ShowErrorWithDetailOpened(string message, string detail)
        {
            return ShowDialog(null, message, detail, SR.MessageDialogErrorCaption,
                              MessageBoxButtons.OK, MessageBoxDefaultButton.Button1,
                              MessageBoxIcon.Error, true);
        }

        #region Show Dialog Method Gander

        #region ShowDialog

        /// <summary>
        /// Shortest form: no owner, and the caption stays null; the chain below adds OK, the first
        /// button as default, no icon and a collapsed detail.
        /// </summary>
        public static DialogResult ShowDialog(string message, string detail)
        {
            return ShowDialog(message, detail, null);
        }

        public static DialogResult ShowDialog(IWin32Window owner, string message, string detail)
        {
            return ShowDialog(owner, message, detail, null);
        }

        public static DialogResult ShowDialog(string message, string detail, string caption)
        {
            return ShowDialog(null, message, detail, caption);
        }

        public static DialogResult ShowDialog(IWin32Window owner, string message, string detail, string caption)
        {
            return ShowDialog(owner, message, detail, caption, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Fills the remaining defaults for callers that give buttons but no icon:
        /// MessageBoxIcon.None, the first button as default and a collapsed detail.
        /// </summary>
        public static DialogResult ShowDialog(IWin32Window owner, string message, string detail, string caption, MessageBoxButtons buttons)
        {
            return ShowDialog(owner, message, detail, caption, buttons, MessageBoxDefaultButton.Button1,
                              MessageBoxIcon.None, false);
        }

        /// <summary>
        /// For callers that give an icon but no buttons, so OK is the only button.
        /// </summary>
        public static DialogResult ShowDialog(IWin32Window owner, string message, string detail, string caption, MessageBoxIcon icon)
        {
            return ShowDialog(owner, message, detail, caption, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1,
                              icon, false);
        }

        public static DialogResult ShowDialog(IWin32Window owner, string message, string detail, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return ShowDialog(owner, message, detail, caption, buttons, MessageBoxDefaultButton.Button1,
                              icon, false);
        }

        /// <summary>
        /// All other overloads end here. The owner may be null, but a non-null owner is cast to
        /// Control to test InvokeRequired, so it must be a Control.
        /// </summary>
        public static DialogResult ShowDialog(IWin32Window owner, string message, string detail, string caption,
                                              MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton,
                                              MessageBoxIcon icon, bool openedDetail)
        {
            try
            {
                // The count is raised before the dialog opens and lowered in the finally block, so
                // it is restored whether the dialog returns or throws.
                AppRuntime.IncrementModalDialogCount();
                // 1. This function or <see cref="Dialogs.MessageDialogWithDetailInternal.ShowDialog"/>
                // may be called from a non-main thread.
                // But this process is not thread safe.
                // Our system requires this step. Please do not confused.
                //
                // 2. We need a document in MSDN.
                // However http://msdn.microsoft.com/en-us/library/ms171728.aspx tells us about WPF version.
                // We are sure that it should be same in case of Windows Forms.
                //
                // 3. This is a "Window owner" intrinsic problem.
                if (owner != null)
                {
                    // InvokeRequired is true when the owner's handle was created on another
                    // thread; such an owner cannot parent a dialog created on this thread.
                    if (((Control)owner).InvokeRequired)
                    {
                        // When the caller is off the owner's thread, the current top-level form is
                        // checked first, then the main window; if it belongs to the calling thread
                        // it becomes the owner, otherwise the dialog has no owner.
                        Control owner_ = AppRuntime.CurrentTopLevelForm ?? AppRuntime.MainWindow;
                        if (owner_ != null && !owner_.InvokeRequired)
                        {
                            owner = owner_;
                        }
                        else
                        {
                            owner = null; // treats global dialog
                        }
                    }
                    else
                    {
                        // On the owner's own thread, the handle is mapped back to its managed
                        // control, or to the top-level form or main window when none is found,
                        // only to check threads; the owner passed in is kept unless that control
                        // belongs to another thread.
                        Control owner_ = Control.FromChildHandle(owner.Handle);
                        if (owner_ == null)
                        {
                            owner_ = AppRuntime.CurrentTopLevelForm ?? AppRuntime.MainWindow;
                        }
                        // Example: the owner is a raw window handle with no managed control, there
                        // is no current top-level form, and the main window lives on another
                        // thread, so owner_ is the main window, InvokeRequired is true and the
                        // dialog is shown unowned.
                        if (owner_ != null && owner_.InvokeRequired)
                        {
                            owner = null;
                        }
                    }
                }

                // A null owner at this point means the dialog is shown without a parent window.
                return MessageDialogWithDetailInternal.ShowDialog(owner, message, detail, caption, buttons, defaultButton, icon, openedDetail);
            }
            finally
            {
                AppRuntime.DecrementModalDialogCount();
            }
        }

        #endregion // ShowDialog

        #region ShowError

        /// <summary>
        /// Error family: each overload adds the missing owner (null) or buttons (OK) and ends in
        /// the buttons-and-icon ShowDialog with the error caption and icon.
        /// </summary>
        public static DialogResult ShowError(string message, string detail)
        {
            return ShowError(message, detail, MessageBoxButtons.OK);
        }

        public static DialogResult ShowError(IWin32Window owner, string message, string detail)
        {
            return ShowError(owner, message, detail, MessageBoxButtons.OK);
        }

        public static DialogResult ShowError(string message, string detail, MessageBoxButtons buttons)
        {
            return ShowError(null, message, detail, buttons);
        }

        public static DialogResult ShowError(IWin32Window owner, string message, string detail, MessageBoxButtons buttons)
        {
            return ShowDialog(owner, message, detail, SR.MessageDialogErrorCaption, buttons, MessageBoxIcon.Error);
        }

        #endregion // ShowError

        #region ShowInfo

        /// <summary>
        /// Info family: same defaulting as the error family, ending with the info caption and the
        /// Information icon.
        /// </summary>
        public static DialogResult ShowInfo(string message, string detail)
        {
            return ShowInfo(message, detail, MessageBoxButtons.OK);
        }

        public static DialogResult ShowInfo(IWin32Window owner, string message, string detail)
        {
            return ShowInfo(owner, message, detail, MessageBoxButtons.OK);
        }

        public static DialogResult ShowInfo(string message, string detail, MessageBoxButtons buttons)
        {
            return ShowInfo(null, message, detail, buttons);
        }

        public static DialogResult ShowInfo(IWin32Window owner, string message, string detail, MessageBoxButtons buttons)
        {
            return ShowDialog(owner, message, detail, SR.MessageDialogInfoCaption, buttons, MessageBoxIcon.Information);
        }

        #endregion // ShowInfo

        #region ShowQuestion

        /// <summary>
        /// Question family: it also defaults to a single OK button, so callers that want other
        /// buttons must pass them.
        /// </summary>
        public static DialogResult ShowQuestion(string message, string detail)
        {
            return ShowQuestion(message, detail, MessageBoxButtons.OK);
        }

        public static DialogResult ShowQuestion(IWin32Window owner, string message, string detail)
        {
            return ShowQuestion(owner, message, detail, MessageBoxButtons.OK);
        }

        public static DialogResult ShowQuestion(string message, string detail, MessageBoxButtons buttons)
        {
            return ShowQuestion(null, message, detail, buttons);
        }

        public static DialogResult ShowQuestion(IWin32Window owner, string message, string detail, MessageBoxButtons buttons)
        {
            return ShowDialog(owner, message, detail, SR.MessageDialogQuestionCaption, buttons, MessageBoxIcon.Question);
        }

        #endregion // ShowQuestion

        #region ShowWarning

        /// <summary>
        /// Warning family: same defaulting as the others, ending with the warning caption and the
        /// Warning icon.
        /// </summary>
        public static DialogResult ShowWarning(string message, string detail)
        {
            return ShowWarning(message, detail, MessageBoxButtons.OK);
        }

        public static DialogResult ShowWarning(IWin32Window owner, string message, string detail)
        {
            return ShowWarning(owner, message, detail, MessageBoxButtons.OK);
        }

        public static DialogResult ShowWarning(string message, string detail, MessageBoxButtons buttons)
        {
            return ShowWarning(null, message, detail, buttons);
        }

        public static DialogResult ShowWarning(IWin32Window owner, string message, string detail, MessageBoxButtons buttons)
        {
            // The detail starts collapsed here, as in every family except the two WithDetailOpened
            // methods.
            return ShowDialog(owner, message, detail, SR.MessageDialogWarningCaption, buttons, MessageBoxIcon.Warning);
        }

        #endregion // ShowWarning

        #endregion // Show Dialog Method Gander
    }
}

/*
 * Shows message boxes with fixed button and icon sets. Each overload that takes an owner picks one
 * of three paths. With a null owner it falls back to the ownerless overload. From a thread other
 * than the owner's UI thread it re-calls itself through owner.Invoke, and on the UI thread it
 * shows the box owned by that control. The private delegates at the end exist only for those
 * Invoke calls, and their signatures match the owner-taking overloads.
 */
using System;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
    public class MessageDialogService : CommonServiceBase, IMessageDialogService
    {
        /// <summary>
        /// A new Guid is made per instance, so two instances never report the same service id.
        /// </summary>
        public MessageDialogService()                        
            : base(Guid.NewGuid(), "MessageDialogService", "A service to create dialog boxes")
        {            
        }
        #region IMessageDialogService Members

        /// <summary>
        /// Blocks until the user presses a button and returns which one was pressed.
        /// </summary>
        public DialogResult YesNo(string caption, string text, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, icon);
        }

        public DialogResult YesNo(string caption, string text, MessageBoxIcon icon, Control owner)
        {
            if (owner == null)
            {
                return YesNo(caption, text, icon);
            }
            else if (owner.InvokeRequired)
            {
                // Invoke runs this same overload on the owner's thread, where InvokeRequired is
                // false, so the last branch shows the box. The call waits for the dialog to close,
                // and the boxed DialogResult comes back as the object that is cast here.
                return (DialogResult)owner.Invoke(new YesNoDelegate(YesNo), caption, text, icon, owner);
            }
            else
            {
                return MessageBox.Show(owner, text, caption, MessageBoxButtons.YesNo, icon);
            }
        }

        public void OkWarning(string caption, string text)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void OkError(string caption, string text)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }


        /// <summary>
        /// Same three-way dispatch as YesNo with an owner, but nothing is returned; the calling
        /// thread still waits until the box is closed.
        /// </summary>
        public void OkWarning(string caption, string text, Control owner)
        {
            if (owner == null)
            {
                OkWarning(caption, text);
            }
            else if (owner.InvokeRequired)
            {
                owner.Invoke(new OkWarningDelegate(OkWarning), caption, text, owner);
            }
            else
            {
                MessageBox.Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public void OkError(string caption, string text, Control owner)
        {
            if (owner == null)
            {
                OkError(caption, text);
            }
            else if (owner.InvokeRequired)
            {
                owner.Invoke(new OkErrorDelegate(OkError), caption, text, owner);
            }
            else
            {
                MessageBox.Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void OkQuestion(string caption, string text)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Question);
        }

        public void OkQuestion(string caption, string text, Control owner)
        {
            if (owner == null)
            {
                OkQuestion(caption, text);
            }
            else if (owner.InvokeRequired)
            {
                owner.Invoke(new OkQuestionDelegate(OkQuestion), caption, text, owner);
            }
            else
            {
                MessageBox.Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }

        public void OkInformation(string caption, string text)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void OkInformation(string caption, string text, Control owner)
        {
            if (owner == null)
            {
                OkInformation(caption, text);
            }
            else if (owner.InvokeRequired)
            {
                owner.Invoke(new OkInformationDelegate(OkInformation), caption, text, owner);
            }
            else
            {
                MessageBox.Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion


        #region delegates for invokeable methods

        /// <summary>
        /// The method group YesNo binds to the four-parameter overload because this signature
        /// matches it, so Invoke re-enters the owner-aware path.
        /// </summary>
        private delegate DialogResult YesNoDelegate(string caption, string text, MessageBoxIcon icon, Control owner);
        /// <summary>
        /// Each Ok delegate matches the owner-taking overload of the same name, so Invoke re-enters
        /// that overload rather than the ownerless one.
        /// </summary>
        private delegate void OkInformationDelegate(string caption, string text, Control owner);

        private delegate void OkQuestionDelegate(string caption, string text, Control owner);

        private delegate void OkWarningDelegate(string caption, string text, Control owner);

        private delegate void OkErrorDelegate(string caption, string text, Control owner);
        
        #endregion
    }
}

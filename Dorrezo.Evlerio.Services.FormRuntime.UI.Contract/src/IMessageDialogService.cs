using System.Windows.Forms;
namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract {
        /// <summary>
        /// WinForms message dialogs. Every dialog type has an overload that takes an owner Control,
        /// which sets the window the dialog belongs to.
        /// </summary>
        public interface IMessageDialogService : Dorrezo.Evlerio.Client.Services.IService, Dorrezo.Common.Services.ICommonService {

                /// <summary>
                /// Shows a yes no message dialog.
                /// </summary>
                /// <param name="caption">The caption to show.</param>
                /// <param name="text">The text to show.</param>
                /// <param name="icon">The icon to show.</param>
                /// <returns>Wether yes or no has been pressed by the user.</returns>
                DialogResult YesNo(string caption, string text, MessageBoxIcon icon);

                /// <summary>
                /// Shows a yes no message dialog.
                /// </summary>
                /// <param name="caption">The caption to show.</param>
                /// <param name="text">The text to show.</param>
                /// <param name="icon">The icon to show.</param>
                /// <param name="owner">The owner of the dialog.</param>
                /// <returns>Wether yes or no has been pressed by the user.</returns>
                DialogResult YesNo(string caption, string text, MessageBoxIcon icon, Control owner);

                /// <summary>
                /// Shows a warning message dialog.
                /// </summary>
                /// <param name="caption">The caption to show.</param>
                /// <param name="text">The text to show.</param>
                void OkWarning(string caption, string text);

                /// <summary>
                /// Shows an error message.
                /// </summary>
                /// <param name="caption">The caption to show.</param>
                /// <param name="text">The text to show.</param>
                void OkError(string caption, string text);

                /// <summary>
                /// Shows a question message dialog.
                /// </summary>
                /// <param name="caption">The caption to show.</param>
                /// <param name="text">The text to show.</param>
                void OkQuestion(string caption, string text);

                /// <summary>
                /// Shows an information message dialog.
                /// </summary>
                /// <param name="caption">The caption to show.</param>
                /// <param name="text">The text to show.</param>
                void OkInformation(string caption, string text);

                /// <summary>
                /// Shows a warning message dialog.
                /// </summary>
                /// <param name="caption">The caption to show.</param>
                /// <param name="text">The text to show.</param>
                /// <param name="owner">The owner of the dialog.</param>
                void OkWarning(string caption, string text, Control owner);

                /// <summary>
                /// Shows an error message.
                /// </summary>
                /// <param name="caption">The caption to show.</param>
                /// <param name="text">The text to show.</param>
                /// <param name="owner">The owner of the dialog.</param>
                void OkError(string caption, string text, Control owner);

                /// <summary>
                /// Shows a question message dialog.
                /// </summary>
                /// <param name="caption">The caption to show.</param>
                /// <param name="text">The text to show.</param>
                /// <param name="owner">The owner of the dialog.</param>
                void OkQuestion(string caption, string text, Control owner);

                /// <summary>
                /// Shows an information message dialog.
                /// </summary>
                /// <param name="caption">The caption to show.</param>
                /// <param name="text">The text to show.</param>
                /// <param name="owner">The owner of the dialog.</param>
                void OkInformation(string caption, string text, Control owner);
        }
}

using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core.Dialog
{
    /// <summary>
    /// Interface for concrete dialogs into which dynamic forms may be hosted.
    /// </summary>
    public interface IDialogFormView : IFormView
    {
        /// <summary>
        /// Displays the dialog
        /// </summary>
        void Show();

        /// <summary>
        /// Query is the dialog is visible
        /// </summary>
        bool IsVisible { get; }

        /// <summary>
        /// Ensures the dialog window is placed at top of the Z order
        /// </summary>
        void BringToFront();
    }
}

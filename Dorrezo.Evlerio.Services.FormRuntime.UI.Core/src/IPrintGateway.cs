using System.Windows.Forms;


using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
    /// <summary>
    /// Provides support for handling print related tasks and capabilities
    /// </summary>
    public interface IPrintGateway
    {
        /// <summary>
        /// Prints (or displays the print settings dialog if the appropriate settings have been set)
        /// </summary>
        /// <param name="form"></param>
        /// <param name="parameters"></param>
        /// <param name="showSettings"></param>
        /// <returns></returns>
        bool TryPrint(IClientForm form, OperationParameters parameters, bool showSettings);

        /// <summary>
        /// Launches the print preview dialog
        /// </summary>
        /// <param name="form"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        bool TryPrintViaPrintPreview(IClientForm form, OperationParameters parameters);

        /// <summary>
        /// Launches the print dialog for the central printer
        /// </summary>
        /// <param name="form"></param>
        /// <param name="parameters"></param>
        void CentralPrint(IClientForm form, OperationParameters parameters);
    }
}

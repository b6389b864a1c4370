using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
    /// <summary>
    /// Public interface to the Form Runtime's FormEntity Service
    /// </summary>
    public interface IFormEntityAgent : Dorrezo.Fxr.Foundation.IFormEntityService<ReferenceRecord>
    {
        /// <summary>
        /// Marks a record as having been printed. Should be called once, after a successful print operation has taken place
        /// </summary>
        /// <param name="record">Record to be marked as printed</param>
        /// <param name="parameters">Parameters for the print operation, including a count of copies printed</param>
        void MarkPrinted(ReferenceRecord record, OperationParameters parameters);
    }
}

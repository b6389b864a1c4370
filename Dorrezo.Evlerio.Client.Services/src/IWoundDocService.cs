/*
 * Wound documentation operations: showing a new or an existing wound diagnosis, deleting one by
 * id, and building a PrintDocument either from an id or from a WoundDoc already loaded.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.WoundDocumentation;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Client.Services
{
    public interface IWoundDocService : IService, ICommonService
    {
        void ShowNewWoundDiagnosis(IWin32Window windowContext);

        /// <summary>
        /// This overload takes the patient, one callback with WoundDocCallbackArgs for a saved
        /// documentation and a plain handler for cancellation.
        /// </summary>
        void ShowNewWoundDiagnosis(Patient patient, EventHandler<WoundDocCallbackArgs> DocumentationSavedCallback, EventHandler DocumentationCancelledCallback, IWin32Window windowContext);

        void ShowWoundDiagnosis(long id, long recordEntryid, IWin32Window windowContext);

        PrintDocument GetPrintableWoundDocumentation(long id, IWin32Window windowContext);

        PrintDocument GetPrintableWoundDocumentation(WoundDoc doc);

        void DeleteWoundDocumentation(long id, IWin32Window windowContext);
    }
}

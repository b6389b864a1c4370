/*
 * Declares the hypertonia documentation service: create, open by id, print and delete, with most
 * calls taking a window to act against.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Beo.PatientManagement;
using System.Drawing.Printing;
namespace Dorrezo.Evlerio.Client.Services
{
    public interface IHypertoniaService : IService, ICommonService
    {
        void ShowNewHypertoniaDocumentation(IWin32Window windowContext);

        /// <summary>
        /// Takes callbacks for saved and cancelled; the saved one receives WoundDocCallbackArgs.
        /// </summary>
        void ShowNewHypertoniaDocumentation(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, EventHandler<WoundDocCallbackArgs> DocumentationSavedCallback, EventHandler DocumentationCancelledCallback, IWin32Window windowContext);

        void ShowHypertoniaDocumentation(Int64 id, Int64 recordEntryid, IWin32Window windowContext);

        PrintDocument GetPrintableHypertoniaDocumentation(Int64 id, IWin32Window windowContext);
        /// <summary>
        /// Builds the print document from an object in hand, with no window, instead of by id.
        /// </summary>
        PrintDocument GetPrintableHypertoniaDocumentation(Beo.HypertoniaDocumentation.HypertoniaDocumentation doc); 

        void DeleteHypertoniaDocumentation(Int64 id, IWin32Window windowContext);        
	}
}

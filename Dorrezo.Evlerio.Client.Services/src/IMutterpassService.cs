using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Common.Services;
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.Client.Services
{
	/// <summary>
	/// Contract for maternity records: display, charts, CDA export, images and delete.
	/// </summary>
	public interface IMutterpassService : IService, ICommonService
	{
        /// <summary>
        /// Öffnet ein neues Mutterpass.
        /// </summary>
        /// <param name="windowContext">Fenster-Kontext</param>
        void ShowNewMutterpass(IWin32Window windowContext);
        /// <summary>
        /// This overload returns the result through a record entry callback instead of a window
        /// context.
        /// </summary>
        void ShowNewMutterpass(Patient patient, RecordEntryCallbackHandler handler);
        void ShowMutterpass(Int64 pId, Int64 recordEntryid, IWin32Window windowContext);
        /// <summary>
        /// The chart is selected by name, the same as for the child booklet.
        /// </summary>
        XmlDocument GetChart(string pName, IWin32Window windowContext);
        /// <summary>
        /// Gibt ein CDA Dokument des Mutterpasses zurück. Dieses ist transient.
        /// </summary>
        /// <param name="pMutterpass">Der Mutterpass fuer welchen ein CDA generiert werden soll</param>
        /// <param name="windowContext">Fenster-Kontext</param>
        /// <returns>Ein XML Dokument mit dem Cda. Null falls kein Dokument erstellt werden konnte.</returns>
        XmlDocument GetCDA(MutterpassDocument pMutterpass, IWin32Window windowContext);

        /// <summary>
        /// Löscht ein Bild anhand des Bildnamens
        /// </summary>
        void DeleteMutterpassImage(String pName, IWin32Window windowContext);
        /// <summary>
        /// Speichert eine Datei
        /// </summary>
        Nullable<Int64> SaveMutterpassImage(ImageWrapper pImage, IWin32Window windowContext);
        /// <summary>
        /// Checks by patient and cost center, so a maternity record is tied to both.
        /// </summary>
        bool MutterpassExists(long pPatientId, long pCostCenterId, IWin32Window windowContext);
        /// <summary>
        /// Deletes the whole maternity record by id; images are deleted separately by name.
        /// </summary>
        void DeleteMutterpass(Int64 id, IWin32Window windowContext);
	}
}

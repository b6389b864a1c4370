using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Beo.PatientManagement;
using System.Xml;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Contract for child check-up booklets: display, charts, CDA export and delete.
    /// </summary>
    public interface IKinderuntersuchungsheftService : IService, ICommonService
    {
        /// <summary>
        /// Öffnet ein neues Kinderuntersuchungsheft.
        /// </summary>
        /// <param name="windowContext">Fenster-Kontext</param>
        void ShowNewKinderuntersuchungsheft(IWin32Window windowContext);
        /// <summary>
        /// This overload returns the result through a record entry callback instead of a window
        /// context.
        /// </summary>
        void ShowNewKinderuntersuchungsheft(Patient patient, RecordEntryCallbackHandler handler);
        void ShowKinderuntersuchungsheft(Int64 id, Int64 recordEntryid, IWin32Window windowContext);
        /// <summary>
        /// The chart is selected by name and returned as XML.
        /// </summary>
        XmlDocument GetChart(String pName, IWin32Window windowContext);
        /// <summary>
        /// Gibt ein CDA Dokument zu dem Kinderuntersuchungsheft zurück. Dieses ist transient.
        /// </summary>
        /// <param name="doc">Das Kinderuntersuchungheft fuer welches ein CDA generiert werden soll</param>
        /// <param name="windowContext">Fenster-Kontext</param>
        /// <returns>Ein XML Dokumet mit dem Cda. Null falls kein Dokument erstellt werden konnte</returns>
        XmlDocument GetCDA(KinderuntersuchungsheftBO doc, IWin32Window windowContext);
        /// <summary>
        /// Each check-up stage and the hip ultrasound has its own CDA builder, and each takes the
        /// same booklet.
        /// </summary>
        XmlDocument GetU1CDA(KinderuntersuchungsheftBO doc, IWin32Window windowContext);
        XmlDocument GetU2CDA(KinderuntersuchungsheftBO doc, IWin32Window windowContext);
        XmlDocument GetU3CDA(KinderuntersuchungsheftBO doc, IWin32Window windowContext);
        XmlDocument GetHueftSonoCDA(KinderuntersuchungsheftBO doc, IWin32Window windowContext);
        XmlDocument GetU4CDA(KinderuntersuchungsheftBO doc, IWin32Window windowContext);
        XmlDocument GetU5CDA(KinderuntersuchungsheftBO doc, IWin32Window windowContext);
        XmlDocument GetU6CDA(KinderuntersuchungsheftBO doc, IWin32Window windowContext);
        XmlDocument GetU7CDA(KinderuntersuchungsheftBO doc, IWin32Window windowContext);
        XmlDocument GetU8CDA(KinderuntersuchungsheftBO doc, IWin32Window windowContext);
        XmlDocument GetU9CDA(KinderuntersuchungsheftBO doc, IWin32Window windowContext);
        XmlDocument GetU10CDA(KinderuntersuchungsheftBO doc, IWin32Window windowContext);
        /// <summary>
        /// Deletes by id, with the window context passed for any dialogs.
        /// </summary>
        void DeleteKinderuntersuchungsheft(Int64 id, IWin32Window windowContext);
   }
}

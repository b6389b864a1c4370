using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
    /// <summary>
    /// inhaltPdf can be null when no signature or patient input exists, so callers must expect no
    /// PDF.
    /// </summary>
    public class BelegExemplarResult : AbstractResult
    {
        public BelegExemplarResult()
        {
        }

        /// <summary>
        /// PDF-Dokument, welches Base64 codiert im Rahmen des Transfers übertragen wird.
        /// Wird nur geliefert, falls die im Request enthaltene Dokumentenvorlage mindestens einmal durch den Patienten
        /// unterschrieben oder mindestens einmal Patienteneingaben vorhanden sind. In letzterem Fall ist auch im Verzeichnis
        /// /inputs/****GUID*****/(1,2,3,...).xml die Patienteneingabe als XML zu finden. 
        /// </summary>
        public string inhaltPdf { get; set; }
    }
}

using System.Xml.Serialization;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
    /// <summary>
    /// Process result; dokumente is null when the response contains no documents.
    /// </summary>
    public class ErmittleVorgangErgebnisResult : TransferResult
    {
        public ErmittleVorgangErgebnisResult()
        {
        }
        /// <summary>
        /// Angeforderte, archivierbare Dokumente inkl. eventuell vorhandener Patienteninputs
        /// </summary>
        public DokumenteErgebnis[] dokumente
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Per-template result; the FHIR response and the signed PDF can each be missing, depending on
    /// the template type.
    /// </summary>
    public class DokumenteErgebnis
    {
        /// <summary>
        /// Eindeutige Referenz auf die Dokumentenvorlage
        /// </summary>
        public string dokumentenvorlagenidentifikator { get; set; }

        /// <summary>
        /// QuestionnaireResponse nach FHIR-Standard 
        /// </summary>
        public string inhaltQuestionnaireResponse { get; set; }

        /// <summary>
        /// Bei Formularvorlagen: bereits unterschriebenes PDF
        /// </summary>
        public string inhaltPdfResponse { get; set; }
    }
}

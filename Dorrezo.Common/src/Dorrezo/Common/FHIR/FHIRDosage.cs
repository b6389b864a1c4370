using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.FHIR
{
    /// <summary>
    /// FHIR Dosage Instruction konforme Klasse
    /// </summary>
    public class FHIRDosage
    {
        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public FHIRDosage()
        {

        }

        /// <summary>
        /// Dosierung als allgemeiner Text 
        /// Dosierung spezie zur Medikation wird in MedicationStatement in Note gesendet
        /// Siehe Spec: 7.4.4.14 Element "Dosage.Text (MedicationStatement.Note)"
        /// </summary>
        public string Dosierungsanweisung
        {
            get;
            set;
        }

        /// <summary>
        /// Rezepturtext für den Patienten.
        /// Spec sagt, hier kommen keine Codings rein, wird einfach als einzelnes
        /// Feld node verwendet, mit dem Inhalt der eingegeben wird.
        /// </summary>
        public string RezepturManual { get; set; }

        /// <summary>
        /// Kennzeichnung ob es innerhalb des Rezeptes eine Dosierungsanweisung gibt.
        /// In den Leseanfragen geliefert um zu signalisieren ob vorhanden.
        /// </summary>
        public bool HasDosierungsanweisung { get; set; }

        /// <summary>
        /// Generiert XML Fragment fuer FHIR
        /// </summary>
        /// <returns>XML Node als String</returns>
        public string GetXmlFragment()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter xmlWriter = new XmlTextWriter(ms, new UTF8Encoding(false));
                xmlWriter.WriteStartElement("dosageInstruction");

                // Start Block normale Medikation
                if (string.IsNullOrEmpty(this.RezepturManual))
                {
                    FHIRExtension dosageFlagex = new FHIRExtension();
                    dosageFlagex.Url = new System.Uri("https://fhir.kbv.de/StructureDefinition/KBV_EX_ERP_DosageFlag");
                    // The value type "Boolean" makes FHIRExtension write the element name
                    // "valueBoolean".
                    dosageFlagex.ExtensionValueType = "Boolean";
                    // Boolean.ToString gives "True" or "False"; ToLower turns it into the
                    // lowercase "true" or "false" the XML boolean form needs.
                    dosageFlagex.ExtensionValue = this.HasDosierungsanweisung.ToString().ToLower(); // Das Flag zeigt an ob es eine Dosierungsanweisung gibt
                    string dosagFlag = dosageFlagex.GetXmlFragment();
                    if (!string.IsNullOrEmpty(dosagFlag))
                    {
                        xmlWriter.WriteRaw(dosagFlag);
                    }

                    // The dosage text is written only after the flag extension, so the extension
                    // always comes first in the element.
                    if (!string.IsNullOrEmpty(this.Dosierungsanweisung))
                    {
                        xmlWriter.WriteStartElement("text");
                        xmlWriter.WriteAttributeString("value", this.Dosierungsanweisung);
                        xmlWriter.WriteEndElement();
                    }
                } // Ende Block normale Medikation
                else // Start Block Rezeptur
                {
                    // On the compounding path only patientInstruction is written, even if
                    // HasDosierungsanweisung or Dosierungsanweisung are set.
                    xmlWriter.WriteStartElement("patientInstruction");
                    xmlWriter.WriteAttributeString("value", this.RezepturManual);
                    xmlWriter.WriteEndElement();
                } // Ende Block Rezeptur

                xmlWriter.WriteEndElement();

                // Jetzt alles rausschreiben aus dem xml writer.
                xmlWriter.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(ms);
                return sr.ReadToEnd();
            }
        }
    }
}

/*
 * Renders a free-text prescription medication as a FHIR Medication XML string. After the header it
 * writes the category and vaccine extensions, a code of type "freitext" whose text is the
 * prescription wording, an optional form and an optional batch. It then closes two elements and
 * reads the in-memory buffer back as a string.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Text;
using Dorrezo.Common.Util;

namespace Dorrezo.Common.FHIR.eRP;

public class eRPMedicationFreetext : eRPMedicationBase
{

    public eRPMedicationFreetext()
    {
        var meta = new FHIRMeta
        {
            Profiles = new List<string>()
        };
        var version = "1.3";

        meta.Profiles.Add(string.Format("https://fhir.kbv.de/StructureDefinition/KBV_PR_ERP_Medication_FreeText|{0}", version));
        Meta = meta;
    }

    public string Freitextverordnung { get; set; }

    public override string GetXmlFragment()
    {
        using (var mem = new MemoryStream())
        {
            var xtw = new XmlTextWriter(mem, new UTF8Encoding(false));

            WriteRessourceHeader(ref xtw);

            // category
            WriteXmlFragmentForCategory(ref xtw);
            // vaccination
            WriteXmlFragmentForImpfstoff(ref xtw);
            // code
            WriteXmlFragmentForCode(
                ref xtw,
                "https://fhir.kbv.de/CodeSystem/KBV_CS_ERP_Medication_Type",
                "freitext", Freitextverordnung);
            // darreichungsform
            WriteXmlFragmentForDarreichungsform(ref xtw); // Form can be null
            // batch
            WriteXmlFragmentForBatch(ref xtw);

            // Closes the two elements still open from the header; the writer is then flushed and
            // the buffer rewound before reading.
            xtw.WriteEndElement();
            xtw.WriteEndElement();
            xtw.Flush();

            mem.Seek(0, SeekOrigin.Begin);
            var sr = new StreamReader(mem);

            return sr.ReadToEnd();
        }
    }
}

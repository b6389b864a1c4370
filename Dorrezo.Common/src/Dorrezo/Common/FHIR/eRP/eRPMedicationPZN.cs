/*
 * Renders a product identified by PZN as a FHIR Medication XML string. GetXmlFragment writes the
 * header, a fixed medication type extension, the category and vaccine extensions, and either a
 * norm-size extension or, for KA, a derived abgeteilte Menge. It then writes the PZN code with the
 * trade name as text, the form, the packaging amount, the inherited ingredient list and the batch.
 * The norm-size branch changes PackungsMenge and PackungsgroessenachAbgeteilterMenge on the
 * object, and the amount is written only when that abgeteilte Menge ends up non-empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Dorrezo.Common.Util;
using System.Xml;
using System.Text;

namespace Dorrezo.Common.FHIR.eRP;

public class eRPMedicationPZN : eRPMedicationBase
{
    public eRPMedicationPZN()
    {
        var meta = new FHIRMeta
        {
            Profiles = new List<string>()
        };
        var version = "1.3";

        meta.Profiles.Add(string.Format("https://fhir.kbv.de/StructureDefinition/KBV_PR_ERP_Medication_PZN|{0}", version));
        Meta = meta;
    }

    public Normgroesse Packungsgroesse { get; set; }

    public string PackungsgroessenachAbgeteilterMenge { get; set; }

    public string PZN { get; set; }

    public string Handelsname { get; set; }

    public override string GetXmlFragment()
    {
        using (var mem = new MemoryStream())
        {
            var xtw = new XmlTextWriter(mem, new UTF8Encoding(false));

            WriteRessourceHeader(ref xtw);
            {
                FHIRCodeableConcept categoryExtensionCodeSystem = new FHIRCodeableConcept();
                // A fixed coding marks the product as a medicinal product; it never varies with
                // the object's data.
                FHIRCoding c1 = new FHIRCoding
                {
                    System = "http://snomed.info/sct",
                    Version = "http://snomed.info/sct/11000274103/version/20240515",
                    Code = "763158003",
                    Display = "Medicinal product (product)"
                };

                categoryExtensionCodeSystem.Codings.Add(c1);
                FHIRExtension baseMedTypeExt = new FHIRExtension
                {
                    Url = new Uri("https://fhir.kbv.de/StructureDefinition/KBV_EX_Base_Medication_Type"),
                    ValueCodeableConcept = categoryExtensionCodeSystem
                };

                var categoryXML = baseMedTypeExt.GetXmlFragment();
                if (!string.IsNullOrEmpty(categoryXML))
                {
                    xtw.WriteRaw(categoryXML);
                }
            }

            // category
            WriteXmlFragmentForCategory(ref xtw);
            // vaccination
            WriteXmlFragmentForImpfstoff(ref xtw);
            // normgroesse
            if(Packungsgroesse != Normgroesse.undefined && Packungsgroesse != Normgroesse.KA)
            {
                // Norm sizes other than undefined and KA are written under their enum name as a
                // code value.
                FHIRExtension
                    normGroeExt = new FHIRExtension()
                {
                    Url = new Uri("http://fhir.de/StructureDefinition/normgroesse"),
                    ExtensionValue = Packungsgroesse.ToString(),
                    ExtensionValueType = "Code"
                };

                var xml = normGroeExt.GetXmlFragment();
                if (!string.IsNullOrEmpty(xml))
                {
                    xtw.WriteRaw(xml);
                }
            }
            else if (Packungsgroesse == Normgroesse.KA)
            {
                // For KA, the package size text falls back to PackungsMenge, for example 50
                // becomes "50". PackungsMenge is then zeroed so only the extension carries the
                // amount, and this change stays on the object.
                if (string.IsNullOrEmpty(PackungsgroessenachAbgeteilterMenge))
                {
                    PackungsgroessenachAbgeteilterMenge = PackungsMenge.ToString();
                }

                PackungsMenge = 0;
            }

            // code
            if (!string.IsNullOrEmpty(PZN))
            {
                // Without a PZN no code element is written at all, even when a trade name is set.
                WriteXmlFragmentForCode(
                ref xtw,
                "http://fhir.de/CodeSystem/ifa/pzn",
                PZN, Handelsname);
            }
            // darreichungsform
            WriteXmlFragmentForDarreichungsform(ref xtw);
            // packungsmenge[/abgeteilte Mengeseinheit zur Packung (numerator ist dann gesamtmenge/abgeteilte Menge)]
            {
                FHIRExtension
                    pDGroe =
                        null; // => Abgeteilte Mengeseinheit zur Packung (numerator ist dann gesamtmenge/abgeteilte Menge)
                // The packaging amount is written only inside this branch. A PZN medication with a
                // positive PackungsMenge but no abgeteilte Menge and no KA size therefore gets no
                // amount element.
                if (!string.IsNullOrEmpty(PackungsgroessenachAbgeteilterMenge))
                {
                    pDGroe = new FHIRExtension()
                    {
                        Url = new Uri("https://fhir.kbv.de/StructureDefinition/KBV_EX_ERP_Medication_PackagingSize"),
                        ExtensionValue = PackungsgroessenachAbgeteilterMenge
                    };
                    WriteXmlFragmentForPackungsMenge(ref xtw,pDGroe);
                }
            }
            // ingredient(s)
            WriteXmlFragmentForIngredient(ref xtw);
            // batch
            WriteXmlFragmentForBatch(ref xtw);
            // Closes the two elements still open from the header before flushing and reading the
            // buffer back from the start.
            xtw.WriteEndElement();
            xtw.WriteEndElement();
            xtw.Flush();

            mem.Seek(0, SeekOrigin.Begin);
            var sr = new StreamReader(mem);

            return sr.ReadToEnd();
        }
    }
}

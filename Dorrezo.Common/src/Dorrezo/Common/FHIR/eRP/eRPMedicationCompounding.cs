/*
 * Renders a compounded (Rezeptur) medication as a FHIR Medication XML string. The constructor
 * fixes the profile in Meta. GetXmlFragment then writes, into one in-memory writer, the header, a
 * fixed medication type extension, the inherited category and vaccine extensions, optional
 * instruction and packaging text, the code and form, a total-amount ratio built from GesamtMenge,
 * this class's own ingredient list and the batch. The result is read back from the stream as a
 * string, so the caller gets nothing until the whole fragment is built.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Text;
using Dorrezo.Common.Util;

namespace Dorrezo.Common.FHIR.eRP;

public class eRPMedicationCompounding : eRPMedicationBase
{
    public eRPMedicationCompounding()
    {
        var meta = new FHIRMeta
        {
            Profiles = new List<string>()
        };
        var version = "1.3";

        // The profile URL is pinned to version 1.3 using the canonical|version form.
        meta.Profiles.Add(string.Format("https://fhir.kbv.de/StructureDefinition/KBV_PR_ERP_Medication_Compounding|{0}", version));
        Meta = meta;
    }
    public string Herstellungsanweisung { get; set; }
    public string VerpackungFreitext { get; set; }
    public string GesamtMenge { get; set; }
    public string GesamtMengeEinheit { get; set; }
    public string Rezepturname { get; set; }

    /// <summary>
    /// This list shares its name with the base class's Ingredients. GetXmlFragment writes only this
    /// one, and because it is readonly and initialised here it is never null.
    /// </summary>
    private readonly List<eRPIngredient> _ingredients = new List<eRPIngredient>();

    public List<eRPIngredient> Ingredients => _ingredients;

    public override string GetXmlFragment()
    {
        using (var mem = new MemoryStream())
        {
            // UTF8Encoding(false) omits a byte-order mark, so the string read back starts with the
            // XML itself.
            var xtw = new XmlTextWriter(mem, new UTF8Encoding(false));

            // The header goes first. The writes after it follow the FHIR Medication element order,
            // with all extensions before code, form, amount, ingredient and batch.
            WriteRessourceHeader(ref xtw);
            {
                FHIRCodeableConcept categoryExtensionCodeSystem = new FHIRCodeableConcept();
                // A fixed coding marks the resource's base medication type; it is the same for
                // every compounding regardless of the object's data.
                FHIRCoding c1 = new FHIRCoding
                {
                    System = "http://snomed.info/sct",
                    Version = "http://snomed.info/sct/11000274103/version/20240515",
                    Code = "1208954007",
                    Display = "Extemporaneous preparation (product)"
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

            // Herstellungsanweisung
            if (!string.IsNullOrEmpty(Herstellungsanweisung))
            {
                // The optional text extensions are added only when their text is non-empty, so an
                // empty string is treated like null.
                var extension = new FHIRExtension
                {
                    Url = new Uri("https://fhir.kbv.de/StructureDefinition/KBV_EX_ERP_Medication_CompoundingInstruction"),
                    ExtensionValue = Herstellungsanweisung,
                    ExtensionValueType = "String"
                };

                var xml = extension.GetXmlFragment();
                if (!string.IsNullOrEmpty(xml))
                {
                    xtw.WriteRaw(xml);
                }
            }
            if (!string.IsNullOrEmpty(VerpackungFreitext))
            {
                var extension = new FHIRExtension
                {
                    Url = new Uri("https://fhir.kbv.de/StructureDefinition/KBV_EX_ERP_Medication_Packaging"),
                    ExtensionValue = VerpackungFreitext,
                    ExtensionValueType = "String"
                };

                var xml = extension.GetXmlFragment();
                if (!string.IsNullOrEmpty(xml))
                {
                    xtw.WriteRaw(xml);
                }
            }
            // code
            WriteXmlFragmentForCode(ref xtw, "https://fhir.kbv.de/CodeSystem/KBV_CS_ERP_Medication_Type", "rezeptur", Rezepturname);
            // darreichungsform
            WriteXmlFragmentForDarreichungsform(ref xtw);
            {
                FHIRExtension
                    pDGroe =
                        null; // => Abgeteilte Mengeseinheit zur Packung (numerator ist dann gesamtmenge/abgeteilte Menge)
                // Only a non-empty GesamtMenge produces the extension. When it stays null,
                // WriteXmlFragmentForGesamtMenge also writes nothing, because its condition then
                // fails on the empty GesamtMenge.
                if (!string.IsNullOrEmpty(GesamtMenge))
                {
                    pDGroe = new FHIRExtension()
                    {
                        Url = new Uri("https://fhir.kbv.de/StructureDefinition/KBV_EX_ERP_Medication_PackagingSize"),
                        ExtensionValue = GesamtMenge
                    };
                }

                WriteXmlFragmentForGesamtMenge(ref xtw, pDGroe);
            }
            // ingredient(s)
            if (!Dorrezo.Common.Util.EnumerableExtensions.IsNullOrEmpty(_ingredients))
            {
                foreach (eRPIngredient ing in _ingredients)
                {
                    ing.WriteXml(ref xtw);
                }
            }
            // batch
            WriteXmlFragmentForBatch(ref xtw);
            // Closes the two elements still open, so the header writer has to leave exactly two
            // open for the fragment to be well-formed.
            xtw.WriteEndElement();
            xtw.WriteEndElement();
            // The writer is flushed before rewinding; otherwise buffered output would be missing
            // from the returned string.
            xtw.Flush();

            // After writing, the stream position sits at the end; rewinding lets ReadToEnd return
            // the whole fragment.
            mem.Seek(0, SeekOrigin.Begin);
            var sr = new StreamReader(mem);

            return sr.ReadToEnd();
        }
    }

    /// <summary>
    /// Writes the amount ratio for the total quantity. It needs a unit in GesamtMengeEinheit plus
    /// either GesamtMenge or the extension. Example as called from GetXmlFragment: GesamtMenge
    /// "100" with unit "g" gives a numerator carrying the PackagingSize extension with "100" and
    /// unit g, over denominator 1.
    /// </summary>
    public void  WriteXmlFragmentForGesamtMenge(ref XmlTextWriter writer, FHIRExtension packungsGroesseAbgeteilteMenge = null)
    {
        if ((!string.IsNullOrEmpty(GesamtMenge) || packungsGroesseAbgeteilteMenge != null) &&
            !string.IsNullOrEmpty(GesamtMengeEinheit))
        {

            FHIRQuantity numerator = new FHIRQuantity();
            if (packungsGroesseAbgeteilteMenge != null)
            {
                numerator.Extensions = new List<FHIRExtension>();
                numerator.Extensions.Add(packungsGroesseAbgeteilteMenge);
            }


            // Without the extension, the numerator amount is taken from PackungsMenge, not from
            // GesamtMenge.
            if (packungsGroesseAbgeteilteMenge == null) numerator.Amount = PackungsMenge;
            numerator.BaseTagName = "numerator";
            // Unlike the base packaging method, no UCUM system or coded unit is set here; the unit
            // is plain text only.
            numerator.Unit = GesamtMengeEinheit;
            FHIRQuantity denominator = new FHIRQuantity
            {
                Amount = 1,
                BaseTagName = "denominator"
            };
            FHIRRatio fhirRatio = new FHIRRatio { BaseTagName = "amount", Numerator = numerator, Denominator = denominator };

            var xml = fhirRatio.GetXmlFragment();
            if (!string.IsNullOrEmpty(xml))
            {
                writer.WriteRaw(xml);
            }
        }
    }
}

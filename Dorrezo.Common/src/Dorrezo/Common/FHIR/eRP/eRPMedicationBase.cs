/*
 * Supplies the shared XML-writing steps for e-prescription medication resources. Each method
 * builds one FHIR element from the object's properties and appends it to a caller-supplied
 * XmlTextWriter, mostly by rendering an extension, codeable concept or ratio object to a string
 * and writing it raw. Derived classes call these methods from their own GetXmlFragment in a fixed
 * sequence after writing the resource header, so they all share one writer and the caller decides
 * the element order. A method that finds nothing to emit writes nothing rather than an empty
 * element.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Linq;
using System.Xml;
using Dorrezo.Common.Util;

namespace Dorrezo.Common.FHIR.eRP;

public class eRPMedicationBase : FHIRMedication
{
    public eRPMedicationBase()
    {
        // Starts with an empty list so WriteXmlFragmentForIngredient can iterate at once, though
        // the public setter can still assign null.
        Ingredients = new List<eRPMedicamentPZNIngredient>();
    }

    public Medication_Category Kategorie { get; set; }

    public bool IsVaccination { get; set; }

    public int PackungsMenge { get; set; }
    public string PackungsMengeEinheit { get; set; }
    public string PackungsMengeEinheitKodiert { get; set; }

    public List<eRPMedicamentPZNIngredient> Ingredients { get; set; }

    public void WriteXmlFragmentForCategory(ref XmlTextWriter writer)
    {
        // The category enum's numeric value is padded to two digits, so a value of 1 becomes "01"
        // and 12 stays "12".
        var extension = new FHIRExtension()
        {
            Url = new Uri("https://fhir.kbv.de/StructureDefinition/KBV_EX_ERP_Medication_Category"),
            ValueCoding = new FHIRCoding
            {
                System = "https://fhir.kbv.de/CodeSystem/KBV_CS_ERP_Medication_Category",
                Code = ((int) Kategorie).ToString("00")
            }
        };

        var xml = extension.GetXmlFragment();
        if (!string.IsNullOrEmpty(xml))
        {
            writer.WriteRaw(xml);
        }
    }

    public void WriteXmlFragmentForImpfstoff(ref XmlTextWriter writer)
    {
        // Boolean ToString yields "True" or "False"; lowering it gives the "true"/"false" form
        // that XML booleans require.
        var extension = new FHIRExtension
        {
            Url = new Uri("https://fhir.kbv.de/StructureDefinition/KBV_EX_ERP_Medication_Vaccine"),
            ExtensionValue = IsVaccination.ToString().ToLower(),
            ExtensionValueType = "Boolean"
        };

        var xml = extension.GetXmlFragment();
        if (!string.IsNullOrEmpty(xml))
        {
            writer.WriteRaw(xml);
        }
    }

    /// <summary>
    /// A coding is added only when both the code and its system are non-empty; otherwise the
    /// concept carries only optionalText.
    /// </summary>
    public void WriteXmlFragmentForCode(ref XmlTextWriter writer, string CodeSystem, string Code, string optionalText)
    {


        FHIRCodeableConcept codeableConcept = new FHIRCodeableConcept
        {
            Name = "code",
            OptionalText = optionalText
        };

        if (!string.IsNullOrEmpty(Code) && !string.IsNullOrEmpty(CodeSystem))
        {
            FHIRCoding c1 = new FHIRCoding
            {
                System = CodeSystem,
                Code = Code
            };
            codeableConcept.Codings.Add(c1);
        }
        // coding ist nicht verpflichtend

        var xml = codeableConcept.GetXmlFragment();
        if (!string.IsNullOrEmpty(xml))
        {
            writer.WriteRaw(xml);
        }
    }

    public void WriteXmlFragmentForDarreichungsform(ref XmlTextWriter writer)
    {
        // Nothing is written when neither a form code nor form free text is present.
        if (string.IsNullOrEmpty(DarreichungsFormFreitext) && string.IsNullOrEmpty(DarreichungsFormCode))
            return;
        FHIRCodeableConcept codeableConcept = new FHIRCodeableConcept
        {
            Name = "form"
        };
        // When both are set, the code wins and the free text is dropped, so the form never carries
        // both.
        if (!string.IsNullOrEmpty(DarreichungsFormCode))
        {
            FHIRCoding c1 = new FHIRCoding
            {
                System = "https://fhir.kbv.de/CodeSystem/KBV_CS_SFHIR_KBV_DARREICHUNGSFORM",
                Code = DarreichungsFormCode
            };
            codeableConcept.Codings.Add(c1);
        }
        else if (!string.IsNullOrEmpty(DarreichungsFormFreitext))
        {
            codeableConcept.OptionalText = DarreichungsFormFreitext;
        }
        var xml = codeableConcept.GetXmlFragment();
        if (!string.IsNullOrEmpty(xml))
        {
            writer.WriteRaw(xml);
        }
    }

    public void WriteXmlFragmentForIngredient(ref XmlTextWriter writer)
    {
        // A null or empty list writes nothing; otherwise each ingredient writes itself straight
        // into the shared writer.
        if (Ingredients == null || Ingredients.Count <= 0)
        {
            return;
        }

        foreach (eRPMedicamentPZNIngredient ing in Ingredients)
        {
            ing.WriteXml(ref writer);
        }
    }

    public void WriteXmlFragmentForPackungsMenge(ref XmlTextWriter writer, FHIRExtension packungsGroesseAbgeteilteMenge = null)
    {
        // Requires a quantity, either a positive PackungsMenge or the abgeteilte-Menge extension,
        // and at least one unit form. Example: PackungsMenge 20, unit "St" and no extension give
        // numerator 20 St over denominator 1.
        if ((PackungsMenge > 0 || packungsGroesseAbgeteilteMenge != null) &&
            (!string.IsNullOrEmpty(PackungsMengeEinheit) || !string.IsNullOrEmpty(PackungsMengeEinheitKodiert)))
        {
            FHIRQuantity numerator = new FHIRQuantity();
            // The extension takes precedence: when it is present the numerator carries it instead
            // of an amount, even if PackungsMenge is also positive.
            if (packungsGroesseAbgeteilteMenge != null)
            {
                numerator.Extensions = new List<FHIRExtension>();
                numerator.Extensions.Add(packungsGroesseAbgeteilteMenge);
            }
            else if (PackungsMenge > 0) numerator.Amount = PackungsMenge;
            numerator.BaseTagName = "numerator";
            numerator.Unit = PackungsMengeEinheit;
            // A coded unit is tagged with the UCUM system; the plain unit text is set either way
            // and may be null.
            if (!string.IsNullOrEmpty(PackungsMengeEinheitKodiert))
            {
                numerator.SystemForCode = "http://unitsofmeasure.org";
                numerator.Code = PackungsMengeEinheitKodiert;
            }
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

    public void WriteXmlFragmentForBatch(ref XmlTextWriter writer)
    {
        // Writes the batch element directly through the writer instead of as a raw fragment, and
        // only when a lot number or an expiry date exists.
        if (!string.IsNullOrEmpty(LotNumber) ||
            ExpirationDate != null)
        {
            writer.WriteStartElement("batch");
            if (!string.IsNullOrEmpty(LotNumber))
            {
                writer.WriteStartElement("lotNumber");
                writer.WriteAttributeString("value", LotNumber);
                writer.WriteEndElement();
            }

            if (ExpirationDate != null)
            {
                writer.WriteStartElement("expirationDate");
                // Writes the expiry as a date only, with a four-digit year and a two-digit month
                // and day; any time part is dropped.
                writer.WriteAttributeString("value", ((DateTime) ExpirationDate).ToString("yyyy-MM-dd"));
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
    }
}

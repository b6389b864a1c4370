/*
 * Renders an active-ingredient prescription medication as a FHIR Medication XML string.
 * GetXmlFragment writes the header, the category and vaccine extensions, a norm-size extension,
 * the "wirkstoff" code, the form, a packaging amount ratio, a single ingredient built from the
 * Wirkstoff properties, and the batch. The Normgroesse value decides whether the package size is
 * written as a norm-size code or moved into the PackagingSize extension. That branch changes the
 * object's properties, so it affects the packaging amount seen by later steps and by later calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Dorrezo.Common.Util;
using System.Xml;
using System.Text;

namespace Dorrezo.Common.FHIR.eRP;

public class eRPMedicationIngredient : eRPMedicationBase
{
    public eRPMedicationIngredient()
    {
        var meta = new FHIRMeta
        {
            Profiles = new List<string>()
        };
        var version = "1.3";

        meta.Profiles.Add(string.Format("https://fhir.kbv.de/StructureDefinition/KBV_PR_ERP_Medication_Ingredient|{0}", version));
        Meta = meta;
    }

    public Normgroesse Packungsgroesse { get; set; }

    public string PackungsgroessenachAbgeteilterMenge { get; set; }

    public string Wirkstoffnummer { get; set; }

    public string Wirkstoffname { get; set; }

    public string Wirkstaerke { get; set; }

    public string WirkstaerkeEinheit { get; set; }

    public string WirkstaerkeEinheitCodiert { get; set; }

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
            // normgroesse
            if (Packungsgroesse != Normgroesse.undefined && Packungsgroesse != Normgroesse.KA)
            {
                // Any norm size other than undefined and KA is written under its enum name in a
                // code-typed extension.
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
            else if(Packungsgroesse == Normgroesse.KA)
            {
                // KA means no norm size. The package size text then falls back to PackungsMenge,
                // for example 20 becomes "20", or "0" if nothing was set.
                if (string.IsNullOrEmpty(PackungsgroessenachAbgeteilterMenge))
                {
                    PackungsgroessenachAbgeteilterMenge = PackungsMenge.ToString();
                }

                // Clearing PackungsMenge leaves the extension as the only quantity source. The
                // object keeps these changes, so a second call sees PackungsMenge 0 and the
                // derived string already filled in.
                PackungsMenge = 0;
            }

            // code
            WriteXmlFragmentForCode(
                ref xtw,
                "https://fhir.kbv.de/CodeSystem/KBV_CS_ERP_Medication_Type",
                "wirkstoff", null);
            // darreichungsform
            WriteXmlFragmentForDarreichungsform(ref xtw);
            {
                FHIRExtension
                    pDGroe =
                        null; // => Abgeteilte Mengeseinheit zur Packung (numerator ist dann gesamtmenge/abgeteilte Menge)
                // Any non-empty abgeteilte Menge, whether given or derived above, becomes the
                // numerator extension in place of a plain amount.
                if (!string.IsNullOrEmpty(PackungsgroessenachAbgeteilterMenge))
                {
                    pDGroe = new FHIRExtension()
                    {
                        Url = new Uri("https://fhir.kbv.de/StructureDefinition/KBV_EX_ERP_Medication_PackagingSize"),
                        ExtensionValue = PackungsgroessenachAbgeteilterMenge
                    };
                }

                WriteXmlFragmentForPackungsMenge(ref xtw, pDGroe);
            }

            {
                // Exactly one ingredient is written, built here from this object's fields; the
                // base Ingredients list is not written by this class.
                var ingredient = new eRPIngredient();
                ingredient.IsWirkstoff = true;
                ingredient.WirkstoffnummerOrPZN = Wirkstoffnummer;
                ingredient.WirkstoffOrHandelsName = Wirkstoffname;
                ingredient.WirkstaerkeOrMenge = Wirkstaerke;
                ingredient.WirkstaerkeOrMengeEinheit = WirkstaerkeEinheit;
                ingredient.WirkstaerkeOrMengeEinheitCodiert = WirkstaerkeEinheitCodiert;
                ingredient.WriteXml(ref xtw);
            }
            // batch
            WriteXmlFragmentForBatch(ref xtw);
            xtw.WriteEndElement();
            xtw.WriteEndElement();
            xtw.Flush();

            mem.Seek(0, SeekOrigin.Begin);
            var sr = new StreamReader(mem);

            return sr.ReadToEnd();
        }
    }
}

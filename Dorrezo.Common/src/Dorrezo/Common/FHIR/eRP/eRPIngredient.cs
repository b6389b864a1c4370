/*
 * Writes one medication ingredient as an FHIR "ingredient" XML element. It builds helper objects
 * for an optional dosage-form extension, a codeable concept for the substance or product, and a
 * strength ratio. Each helper object renders its own XML fragment, which is copied raw into the
 * caller's writer, and empty fragments are skipped. The element is opened and closed within the
 * call, so the writer must already be positioned where a child element may start.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Dorrezo.Common.FHIR.eRP
{
   public class eRPIngredient
    {
        public bool IsWirkstoff
        { get; set; }

        public string WirkstoffnummerOrPZN
        { get; set; }

        public string WirkstoffOrHandelsName
        {get; set;}

        public string WirkstaerkeOrMenge
        { get; set; }

        public string WirkstaerkeOrMengeEinheit
        { get; set; }

        public string WirkstaerkeOrMengeEinheitCodiert
        { get; set; }

        public string DarreichungsformFreitextExtension
        { get; set; }

        public string MengeFreitextExtension
        { get; set; }

        public eRPIngredient ()
      {
      }

        /// <summary>
        /// The fragments are written with WriteRaw, so the writer does not escape or check them and
        /// they must already be well-formed XML.
        /// </summary>
        public void WriteXml(ref XmlTextWriter writer)
        {
            writer.WriteStartElement("ingredient");

            if (!string.IsNullOrEmpty(DarreichungsformFreitextExtension))
            {
                string extensionVersion = "|1.3";
                FHIRExtension extension = new FHIRExtension { Url = new Uri("https://fhir.kbv.de/StructureDefinition/KBV_EX_ERP_Medication_Ingredient_Form" +  extensionVersion), ExtensionValue = DarreichungsformFreitextExtension, ExtensionValueType = "String" };
                string extensionXmlFragment = extension.GetXmlFragment();
                if (!string.IsNullOrEmpty(extensionXmlFragment))
                {
                    writer.WriteRaw(extensionXmlFragment);
                }
            }

            FHIRCodeableConcept wirkstoffCC = new FHIRCodeableConcept();
            if (!string.IsNullOrEmpty(WirkstoffnummerOrPZN))
            {
               // IsWirkstoff selects the ASK code system, otherwise the PZN system. With an empty
               // number no coding is added, but the name text is still written.
               FHIRCoding coding = new FHIRCoding {System = IsWirkstoff ? "http://fhir.de/CodeSystem/ask" : "http://fhir.de/CodeSystem/ifa/pzn", Code = WirkstoffnummerOrPZN };
               wirkstoffCC.Codings.Add(coding);
            }
            wirkstoffCC.Name = "itemCodeableConcept";
            wirkstoffCC.OptionalText = WirkstoffOrHandelsName;
            string wirkstoffCCFragment = wirkstoffCC.GetXmlFragment();
            if (!string.IsNullOrEmpty(wirkstoffCCFragment))
            {
                writer.WriteRaw(wirkstoffCCFragment);
            }

            
            FHIRQuantity q1 = new FHIRQuantity();
            q1.BaseTagName = "numerator";
            // WirkstaerkeOrMenge must be a whole number: "250" sets Amount to 250, while "2.5" or
            // "10 mg" fail to parse and leave Amount unset.
            int menge = -1;
            if (int.TryParse(WirkstaerkeOrMenge, out menge))
            {
               q1.Amount = menge;
            }

            FHIRRatio ratio = new FHIRRatio();
            ratio.BaseTagName = "strength";
            // A free-text amount takes precedence: the ratio then carries only this extension,
            // with no numerator or denominator, so the parsed amount and unit are dropped.
            if (!string.IsNullOrEmpty(MengeFreitextExtension))
            {
                FHIRExtension menge_extension = new FHIRExtension { Url = new Uri("https://fhir.kbv.de/StructureDefinition/KBV_EX_ERP_Medication_Ingredient_Amount"), ExtensionValue = MengeFreitextExtension, ExtensionValueType = "String" };
                if (ratio.Extensions == null)
                    ratio.Extensions = new List<FHIRExtension>();
                ratio.Extensions.Add(menge_extension);
            }
            else
            {
            
                q1.Unit = WirkstaerkeOrMengeEinheit;
                if (!string.IsNullOrEmpty(WirkstaerkeOrMengeEinheitCodiert))
                {
                    q1.SystemForCode = "http://unitsofmeasure.org";
                    q1.Code = WirkstaerkeOrMengeEinheitCodiert;
                }

                // The denominator is fixed at 1, so an amount of 250 with unit mg reads as 250 mg
                // per 1.
                FHIRQuantity q2 = new FHIRQuantity();
                q2.Amount = 1;
                q2.BaseTagName = "denominator";

                ratio.Numerator = q1;
                ratio.Denominator = q2;
            }

            string ratioXmlFragment = ratio.GetXmlFragment();
			if (!string.IsNullOrEmpty(ratioXmlFragment))
            {
               writer.WriteRaw(ratioXmlFragment);
            }

            writer.WriteEndElement();
        }
    }
}

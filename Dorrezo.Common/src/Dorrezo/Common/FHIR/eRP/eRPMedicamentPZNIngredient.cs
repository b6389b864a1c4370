using System.Xml;

namespace Dorrezo.Common.FHIR.eRP
{
    /// <summary>
    /// An active ingredient of a PZN medication, taken from the catalogue: the substance with its
    /// ASK number and its strength as numerator and denominator, each with a unit.
    /// </summary>
    public class eRPMedicamentPZNIngredient
    {
        public string WirkStoff { get; set; }

        public string WirkStoffCode { get; set; }

        public string WirkstaerkeNumerator { get; set; }

        public string WirkstaerkeEinheitNumerator { get; set; }

        public string WirkstaerkeDenominator { get; set; }

        public string WirkstaerkeEinheitDenominator { get; set; }

        /// <summary>
        /// Writes one ingredient element: the substance (ASK coding and name), then the strength.
        /// </summary>
        public void WriteXml(ref XmlTextWriter writer)
        {
            writer.WriteStartElement("ingredient");

            FHIRCodeableConcept item = new FHIRCodeableConcept { Name = "itemCodeableConcept", OptionalText = WirkStoff };
            if (!string.IsNullOrEmpty(WirkStoffCode))
            {
                item.Codings.Add(new FHIRCoding { System = "http://fhir.de/CodeSystem/ask", Code = WirkStoffCode });
            }
            string itemFragment = item.GetXmlFragment();
            if (!string.IsNullOrEmpty(itemFragment))
            {
                writer.WriteRaw(itemFragment);
            }

            FHIRRatio strength = new FHIRRatio
            {
                BaseTagName = "strength",
                Numerator = new FHIRQuantity { BaseTagName = "numerator", AmountAsString = WirkstaerkeNumerator, Unit = WirkstaerkeEinheitNumerator },
                Denominator = new FHIRQuantity { BaseTagName = "denominator", AmountAsString = WirkstaerkeDenominator, Unit = WirkstaerkeEinheitDenominator }
            };
            writer.WriteRaw(strength.GetXmlFragment());

            writer.WriteEndElement();
        }
    }
}

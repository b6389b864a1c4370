/*
 * Holds one active ingredient as attributes w and s. MedicationItem writes each as a W element and
 * prints Bezeichnung followed by Wirkstaerke.
 */
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP
{
    public class Wirkstoff
    {
        private string bezeichnung;
        private string wirkstaerke;

        [XmlAttribute(AttributeName = "w")]
        public string Bezeichnung
        {
            get { return bezeichnung; }
            set { bezeichnung = value; }
        }

        [XmlAttribute(AttributeName = "s")]
        public string Wirkstaerke
        {
            get { return wirkstaerke; }
            set { wirkstaerke = value; }
        }
    }
}

/*
 * Describes one diagnosis as a flat serializable object. The XmlType attribute makes XmlSerializer
 * write it under the type name DiagnosisSmartObject instead of the class name.
 */
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Diagnoses;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects {

    [XmlType("DiagnosisSmartObject")]
    public class Diagnosis {
        public long DiagnosisId {
            get;
            set;
        }

        public long CustomDiagnosisId {
            get;
            set;
        }

        public long ScheinId {
            get;
            set;
        }

        public long PatientId {
            get;
            set;
        }

        public bool Continuous {
            get;
            set;
        }

        public string ICDCode {
            get;
            set;
        }

        public string Description {
            get;
            set;
        }

        public DiagnosticSureness Sureness {
            get;
            set;
        }

        public System.DateTime Date {
            get;
            set;
        }

        /// <summary>
        /// Joins the ICD code and the display text of Sureness with a bare comma and no space, so
        /// code X with sureness text S gives "X,S". A null ICDCode just contributes nothing to the
        /// concatenation.
        /// </summary>
        public override string ToString() {
            return ICDCode + "," + this.Sureness.GetDisplayText();
        }
    }
}

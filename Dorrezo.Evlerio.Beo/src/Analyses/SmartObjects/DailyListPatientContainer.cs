/*
 * Extends PatientContainer, which holds a patient with its Scheine, Leistungen and diagnoses, with
 * three more lists for that patient: patient record entries, OBVINOR documents and imported
 * OBVINOR documents. The base constructor runs first, so the inherited lists already exist. This
 * constructor then creates PHR and Documents as empty lists.
 */
using Dorrezo.Evlerio.Beo.HausarztPlus;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects {

    public class DailyListPatientContainer : PatientContainer, IPatientContainer {
        private List<PatientRecordEntry> _PHR;
        private List<Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDocument> _Documents;
        private List<OBVINORImportedDocument> _ImportedDocuments;

        public DailyListPatientContainer() {
            this._PHR = new List<PatientRecordEntry>();
            this._Documents = new List<Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDocument>();
        }

        public List<PatientRecordEntry> PHR {
            get {
                return this._PHR;
            }
            set {
                this._PHR = value;
            }
        }
        public List<OBVINORDocument> Documents {
            get {
                return this._Documents;
            }
            set {
                this._Documents = value;
            }
        }
        public List<OBVINORImportedDocument> ImportedDocuments {
            get {
                return this._ImportedDocuments;
            }
            set {
                this._ImportedDocuments = value;
            }
        }
    }
}

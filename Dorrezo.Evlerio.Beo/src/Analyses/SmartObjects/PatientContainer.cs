/*
 * Groups one Patient with its Scheine, Leistungen and diagnoses, all created non-null in the
 * constructor, and offers two lookups over these lists. The lists are linked only by ids.
 * getScheinByScheinId matches Schein.ScheinId, and getLeistungBySchein matches Leistung.ScheinId
 * together with the FK5001 code.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects {
    public class PatientContainer : IPatientContainer {
        private Patient _Patient;
        private List<Schein> _Scheine;
        private List<Leistung> _Leistungen;
        private List<Diagnosis> _Diagnoses;

        public PatientContainer() {
            this._Patient = new Patient();
            this._Scheine = new List<Schein>();
            this._Leistungen = new List<Leistung>();
            this._Diagnoses = new List<Diagnosis>();
        }

        public Patient Patient {
            get {
                return this._Patient;
            }
            set {
                this._Patient = value;
            }
        }

        public List<Schein> Scheine {
            get {
                return this._Scheine;
            }
            set {
                this._Scheine = value;
            }
        }

        public List<Leistung> Leistungen {
            get {
                return this._Leistungen;
            }
            set {
                this._Leistungen = value;
            }
        }

        public List<Diagnosis> Diagnoses {
            get {
                return this._Diagnoses;
            }
            set {
                this._Diagnoses = value;
            }
        }

        public Leistung getLeistungBySchein(long scheinId, string ziffer) {
            // List.Find returns the first match in list order, or null when none matches. The
            // FK5001 comparison ignores case under the invariant culture, so "01a" matches "01A".
            return this.Leistungen.Find(delegate(Leistung d) {
                return d.ScheinId.Equals(scheinId) && d.FK5001.Equals(ziffer, StringComparison.InvariantCultureIgnoreCase);
            });
        }

        public Schein getScheinByScheinId(long scheinId) {
            // Returns the first Schein with that id, or null if there is none; a later duplicate
            // is never returned.
            return this.Scheine.Find(delegate(Schein d) {
                return d.ScheinId.Equals(scheinId);
            });
        }
    }
}

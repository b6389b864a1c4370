/*
 * Describes one Schein for analyses, serialized as ScheinSmartObject. It holds ids, the FK4101,
 * FK4106 and FK4239 values, fee schedule, type, dates, KVK and billing state. Quarter builds its
 * text from FK4101 through the Quarter type, and QuarterScheinType adds the type's display text
 * and the id. The constructor gives each new Schein an empty KVK.
 */
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects {
    [XmlType("ScheinSmartObject")]
    [DebuggerDisplay("Schein-> ScheinId: {ScheinId}, FK4101: {FK4101}, FK4106: {FK4106}, FK4239: {FK4239}, GO: {GO}, ScheinType: {ScheinType}, CreationDate: {CreationDate}")]
    public class Schein {
        private KVK _KVK;

        public long ScheinId {
            get;
            set;
        }

        public long CareProviderId {
            get;
            set;
        }

        public string CareProviderNumber {
            get;
            set;
        }

        public long PatientId {
            get;
            set;
        }

        public long ScheinDetailId {
            get;
            set;
        }

        public int FK4101 {
            get;
            set;
        }

        public int FK4106 {
            get;
            set;
        }

        public int FK4239 {
            get;
            set;
        }

        public GebuehrenOrdnung GO {
            get;
            set;
        }

        public ScheinType ScheinType {
            get;
            set;
        }

        public DateTime CreationDate {
            get;
            set;
        }

        public DateTime ValidFrom {
            get;
            set;
        }

        public DateTime ValidUntil {
            get;
            set;
        }

        /// <summary>
        /// Starts as the empty KVK from the constructor, and the setter accepts any value without a
        /// check.
        /// </summary>
        public KVK KVK {
            get {
                return this._KVK;
            }
            set {
                this._KVK = value;
            }
        }

        public bool Abgerechnet {
            get;
            set;
        }

        public DateTime AbrechnungDatum {
            get;
            set;
        }

        public string IdentifyingName {
            get;
            set;
        }

        public string GOText {
            get {
                return this.GO.GetDisplayText();
            }
        }
        
        public string Quarter {
            get {
                // FK4101 is passed to Quarter unchanged. The result reads "QuarterIndex/Year",
                // with the index cast to its integer value.
                var q = new Quarter(FK4101);
                return (int)q.QuarterIndex + "/" + q.Year;
            }
        }
        
        public string QuarterScheinType {
            get {
                // The result reads "Quarter TypeText (ScheinId)", so an id of 17 ends in " (17)".
                return Quarter + " " + this.ScheinType.GetDisplayText() + " (" + this.ScheinId + ")";
            }
        }

        public Schein() {
            this._KVK = new KVK();
        }
    }
}

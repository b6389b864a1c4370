/*
 * Describes one patient record entry, serialized as PatientRecordEntrySmartObject, with ids, entry
 * type, timestamps, long text, a colour marker and a dynamic form entry. The constructor assigns a
 * new EntryType, and getColor returns that type's EntryColor. ColorMarkerDefault is opaque white,
 * with alpha, red, green and blue all at 255.
 */
using Dorrezo.Evlerio.Beo.Phr;
using System.Drawing;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects {

    [XmlType("PatientRecordEntrySmartObject")]
    public class PatientRecordEntry {
        public long PatientId {
            get;
            set;
        }

        public long IDEntry {
            get;
            set;
        }

        public long IDEntryDetail {
            get;
            set;
        }

        public EntryType EntryType {
            get;
            set;
        }

        public System.DateTime Inserted {
            get;
            set;
        }

        public System.DateTime Updated {
            get;
            set;
        }

        public string DetailTextLong {
            get;
            set;
        }

        public int ColorMarker {
            get;
            set;
        }

        public DynFormEntry DynFormObject {
            get;
            set;
        }

        public PatientRecordEntry() {
            this.EntryType = new EntryType();
        }

        public Color getColor() {
            return this.EntryType.EntryColor;
        }

        public static Color ColorMarkerDefault {
            get {
                return Color.FromArgb(255, 255, 255, 255);
            }
        }
    }
}

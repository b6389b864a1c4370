/*
 * Describes one prescribed item for statistics: ids, form type, dates, insurer IK, drug codes,
 * package data, price and flags. DebuggerDisplay shows its id, creation date, ATC, PCN, package
 * name, price and IK in the debugger. ColorName drives both Color and PriceAsString with the same
 * values the medicament and patient classes use.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects {
    [DebuggerDisplay("Drug-> PrescriptionId: {PrescriptionId}, Created: {Created}, ATC: {ATC}, PCN: {PCN}, PackageName: {PackageName}, Price: {Price}, IK: {IK}")]
    public class PrescriptionStatisticRow {
        public long PrescriptionId {
            get;
            set;
        }

        public long CareProviderId {
            get;
            set;
        }

        public long PatientId {
            get;
            set;
        }

        public string ReferenceKey {
            get;
            set;
        }

        public PrescriptionFormularType FormularType {
            get;
            set;
        }

        public string Description {
            get;
            set;
        }

        public DateTime Created {
            get;
            set;
        }

        public DateTime Printed {
            get;
            set;
        }

        public string IK {
            get;
            set;
        }

        public string IdentifyingName {
            get;
            set;
        }

        public string ATC {
            get;
            set;
        }

        public string PCN {
            get;
            set;
        }

        public string PackageName {
            get;
            set;
        }

        public string PackageSize {
            get;
            set;
        }

        public int PackageType {
            get;
            set;
        }

        public string ProduceName {
            get;
            set;
        }

        public double Price {
            get;
            set;
        }

        public bool Mull {
            get;
            set;
        }

        public bool BTM {
            get;
            set;
        }

        public decimal BTMRecipe {
            get {
                // Returns a fixed 2.91 as a decimal when BTM is set and 0 otherwise, computed on
                // each read rather than stored.
                return this.BTM ? ((decimal)2.91) : 0;
            }
        }

        public bool Noctu {
            get;
            set;
        }

        public decimal NoctuRecipe {
            get {
                // Same pattern as BTMRecipe: a fixed 2.5 when Noctu is set, otherwise 0.
                return this.Noctu ? ((decimal)2.5) : 0;
            }
        }

        [XmlIgnore()]
        public string PriceAsString {
            get {
                // "Gruen" shows rabattiert instead of a number. Any other or null ColorName
                // formats Price as "12.30 €", using the current culture's decimal separator.
                switch (this.ColorName) {
                    case "Gruen":
                        return "rabattiert";
                    default:
                        return Price.ToString("##0.00 €");
                }
            }
        }

        public DateTime DateOfPrescription {
            get;
            set;
        }

        public string ColorName {
            get;
            set;
        }

        [XmlIgnore()]
        public Color Color {
            get {
                // Unlisted or null names give white. "Rot" gives RGB 255, 182, 193 and "Orange"
                // gives 255, 215, 53, both fully opaque.
                switch (this.ColorName) {
                    case "GruenBerechnet":
                        return Color.FromArgb(181, 239, 138);
                    case "Blau":
                        return Color.FromArgb(125, 189, 255);
                    case "Gruen":
                        return Color.FromArgb(144, 238, 144);
                    case "Orange":
                        return Color.FromArgb(255, 215, 53);
                    case "Rot":
                        return Color.FromArgb(255, 182, 193);
                    default:
                        return Color.White;
                }
            }
        }
    }
}

/*
 * Models a prescription statistic in two groupings. PrescriptionStatistic lists patients, each a
 * PrescriptionStatisticPatient carrying its PrescriptionStatisticRow prescriptions, while
 * PrescriptionStatisticMedicament groups patients under one product. The medicament, the patient
 * and the row each map ColorName to a colour with the same switch table, so the three stay
 * consistent only if they are edited together. Every list is created empty in a constructor and
 * can be replaced through a setter.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects {
    public class PrescriptionStatistic {
        private List<PrescriptionStatisticPatient> _Data;

        public PrescriptionStatistic() {
            this._Data = new List<PrescriptionStatisticPatient>();
        }

        public List<PrescriptionStatisticPatient> Data {
            get {
                return this._Data;
            }
            set {
                this._Data = value;
            }
        }

        /// <summary>
        /// Counts patients, not prescriptions.
        /// </summary>
        public int PatientCount {
            get {
                return this._Data.Count;
            }
        }

        public int PrescriptionCount {
            get {
                // Sums each patient's row count: two patients with 3 and 1 rows give 4, and an
                // empty list gives 0.
                var i = 0;
                foreach (var d in this._Data) {
                    i += d.Data.Count;
                }
                return i;
            }
        }
    }

    public class PrescriptionStatisticMedicament {
        private List<PrescriptionStatisticPatient> _Data;

        public PrescriptionStatisticMedicament() {
            this._Data = new List<PrescriptionStatisticPatient>();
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

        public double Price {
            get;
            set;
        }

        public string ColorName {
            get;
            set;
        }

        /// <summary>
        /// Only CopyFrom sets Quantity, resetting it to 0. Nothing here keeps it equal to the
        /// number of patients or rows in Data.
        /// </summary>
        public long Quantity {
            get;
            set;
        }

        public List<PrescriptionStatisticPatient> Data {
            get {
                return this._Data;
            }
            set {
                this._Data = value;
            }
        }

        [XmlIgnore()]
        public Color Color {
            get {
                // A null or unlisted ColorName falls to the default branch and gives white. The
                // match is exact and case-sensitive, so "gruen" is white too.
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

        [XmlIgnore()]
        public string PriceAsString {
            get {
                // Only "Gruen" replaces the price with the word rabattiert. "GruenBerechnet" and
                // all other names show the number with two decimals and a euro sign, so 5.5 gives
                // "5.50 €" with the current culture's decimal separator.
                switch (this.ColorName) {
                    case "Gruen":
                        return "rabattiert";
                    default:
                        return Price.ToString("##0.00 €");
                }
            }
        }

        /// <summary>
        /// Takes over the product fields of a row, including its price and colour name, and starts
        /// a new empty patient list with Quantity 0. The row's prescription id, dates and patient
        /// are not copied.
        /// </summary>
        public void CopyFrom(PrescriptionStatisticRow r) {
            this.ATC = r.ATC;
            this.ColorName = r.ColorName;
            this.PackageName = r.PackageName;
            this.PackageSize = r.PackageSize;
            this.PackageType = r.PackageType;
            this.PCN = r.PCN;
            this.Price = r.Price;
            this._Data = new List<PrescriptionStatisticPatient>();
            this.Quantity = 0;
        }
    }

    public class PrescriptionStatisticPatient : Patient {
        private List<PrescriptionStatisticRow> _Data;

        public PrescriptionStatisticPatient() {
            this._Data = new List<PrescriptionStatisticRow>();
        }

        public List<PrescriptionStatisticRow> Data {
            get {
                return this._Data;
            }
            set {
                this._Data = value;
            }
        }

        [XmlIgnore()]
        public Color RebatesColor {
            get {
                // Same colour table as the medicament and the row, here driven by the patient's
                // own ColorName.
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

        public string ColorName {
            get;
            set;
        }

        public string Key {
            get;
            set;
        }

        /// <summary>
        /// The clone's Data is a new empty list, so rows added to the clone leave the original
        /// untouched. Title, NameAffix, VorsatzWort, MemberShipId, CareproviderId, ColorName and
        /// Key are not copied and keep their defaults.
        /// </summary>
        public PrescriptionStatisticPatient Clone() {
            var p = new PrescriptionStatisticPatient();
            p.BirthDate = this.BirthDate;
            p.FirstName = this.FirstName;
            p.Name = this.Name;
            p.Opened = this.Opened;
            p.PatientId = this.PatientId;
            p.PatientNumber = this.PatientNumber;
            p.PhoneNumber = this.PhoneNumber;
            p.PatientColor = this.PatientColor;
            p.Deceased = this.Deceased;
            p.Tag = this.Tag;

            return p;
        }
    }
}

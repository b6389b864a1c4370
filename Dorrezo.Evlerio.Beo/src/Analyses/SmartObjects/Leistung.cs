/*
 * Describes one Leistung for serialization as LeistungSmartObject: ids, fee schedule, date, FK5001
 * code, text, count, rating with unit, factor, and extra costs with unit. The three Text
 * properties turn enum values into display strings through GetDisplayText. Because they have only
 * getters, XmlSerializer skips them, and they are recomputed on every read.
 */
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using System;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects {

    [XmlType("LeistungSmartObject")]
    public class Leistung {
        public long LeistungId {
            get;
            set;
        }

        public long ScheinId {
            get;
            set;
        }
        public long CareProviderId {
            get;
            set;
        }
        public GebuehrenOrdnung GO {
            get;
            set;
        }
        public DateTime VergabeDatum {
            get;
            set;
        }

        public string FK5001 {
            get;
            set;
        }

        public string ZifferText {
            get;
            set;
        }

        public int Anzahl {
            get;
            set;
        }

        public double Bewertung {
            get;
            set;
        }

        public Bewertungseinheit BewertungsEinheit {
            get;
            set;
        }

        public double SteigerungsFaktor {
            get;
            set;
        }

        public double BesondereKosten {
            get;
            set;
        }

        public Bewertungseinheit BesondereKostenEinheit {
            get;
            set;
        }

        /// <summary>
        /// BewertungsEinheit and BesondereKostenEinheit share the Bewertungseinheit type, so both
        /// texts come from the same display mapping.
        /// </summary>
        public string BewertungseinheitText {
            get {
                return this.BewertungsEinheit.GetDisplayText();
            }
        }

        public string BesondereKostenEinheitText {
            get {
                return this.BesondereKostenEinheit.GetDisplayText();
            }
        }

        public string GOText {
            get {
                return this.GO.GetDisplayText();
            }
        }
    }
}

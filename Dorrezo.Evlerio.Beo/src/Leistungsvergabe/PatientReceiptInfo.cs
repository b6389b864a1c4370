using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe
{
    /// <summary>
    /// Data structure to receive embedded entitities.
    /// </summary>
    public class PatientReceiptInfo
    {
        /// <summary>
        /// <see cref="Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung.FK5001"/>
        /// </summary>
        private string _Gebuehrenziffer;

        /// <summary>
        /// <see cref="Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung.FK5002"/>
        /// </summary>
        private double _Bewertung;

        /// <summary>
        /// <see cref="Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung.FK5100"/>
        /// </summary>
        private Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.Bewertungseinheit _Bewertungseinheit;

        /// <summary>
        /// <see cref="Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.CatalogGnrGOAE.QuittungsText"/>
        /// </summary>
        private string _Quittungstext;

        /// <summary>
        /// <see cref="Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung.FK5001"/>
        /// </summary>
        public string Gebuehrenziffer
        {
            get { return _Gebuehrenziffer; }
            set { _Gebuehrenziffer = value; }
        }

        /// <summary>
        /// <see cref="Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung.FK5002"/>
        /// </summary>
        public double Bewertung
        {
            // Defaults to 0 until it is set; there is no nullable form as there is for the factor
            // in ParsedGnr.
            get { return _Bewertung; }
            set { _Bewertung = value; }
        }

        /// <summary>
        /// <see cref="Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung.FK5100"/>
        /// </summary>
        public Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.Bewertungseinheit Bewertungseinheit
        {
            get { return _Bewertungseinheit; }
            set { _Bewertungseinheit = value; }
        }

        /// <summary>
        /// <see cref="Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.CatalogGnrGOAE.QuittungsText"/>
        /// </summary>
        public string Quittungstext
        {
            // Can be null when it was never set; no default text is supplied.
            get { return _Quittungstext; }
            set { _Quittungstext = value; }
        }

        /// <summary>
        /// No argument constructor.
        /// </summary>
        public PatientReceiptInfo()
        {
        }

    }
}

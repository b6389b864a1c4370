using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe
{
    /// <summary>
    /// Value structur for parsed GNR reception entry
    /// </summary>    
    public sealed class ParsedGnr
    {

        #region private fields

        private string _Gnr;
        private string _CypherText;
        private double? _Steigerungsfaktor;
        private string _Begruendung;
        /// <summary>
        /// Stays 0 unless it is set; the type itself does not enforce a minimum.
        /// </summary>
        private int _Quantity;
        private bool _DummyCypher;
        private double? _Value;

        /// <summary>
        /// Created with the object and exposed without a setter, so ZusatzItems is never null and
        /// callers fill this same list.
        /// </summary>
        private List<LeistungsZusatz> _ZusatzItems = new List<LeistungsZusatz>();

        #endregion

        #region Constructor

        /// <summary>
        /// Parameterloser Konstruktor
        /// </summary>
        public ParsedGnr()
        {
        }

        /// <summary>
        /// Konstruktor mit Angabe einer Gebührennummer
        /// </summary>
        /// <param name="fk5001">Gebührennummer als Text</param>
        public ParsedGnr(string fk5001)
        {
            _Gnr = fk5001;
        }


        /// <summary>
        /// Konstruktor mit Angabe einer Gebührennummer, Steigerungsfaktor und Begründungstext
        /// </summary>
        /// <param name="fk5001">Gebührennummer als Text</param>
        /// <param name="faktor">Steigerungsfaktor</param>
        /// <param name="begruendung">Begründungstext zum Steigerungsfaktor</param>
        public ParsedGnr(string fk5001, double? faktor, string begruendung)
        {
            _Gnr = fk5001;
            _Steigerungsfaktor = faktor;
            _Begruendung = begruendung;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gebührennummer
        /// </summary>
        public string Gnr
        {
            get { return _Gnr; }
            set { _Gnr = value; }
        }

        /// <summary>
        /// GNR-Text, d.h. der bei der Eingabe erkannte Suchtext.
        /// </summary>
        public string GnrText
        {
            get { return _CypherText; }
            set { _CypherText = value; }
        }

        /// <summary>
        /// Steigerungsfaktor, kann keinen Wert haben
        /// </summary>
        public double? Steigerungsfaktor
        {
            get { return _Steigerungsfaktor; }
            set { _Steigerungsfaktor = value; }
        }

        /// <summary>
        /// Begründung zum Steigerungsfaktor, kann keinen Wert haben
        /// </summary>
        public string Begruendung
        {
            get { return _Begruendung; }
            set { _Begruendung = value; }
        }

        /// <summary>
        /// Eingegebene Anzahl der Leistungen
        /// </summary>
        public int Quantity
        {
            get { return _Quantity; }
            set { _Quantity = value; }
        }

        /// <summary>
        /// Wenn true, handelt es sich um eine manuell eingegebene Leistung (Einstieg über Freitext)
        /// </summary>
        public bool DummyCypher
        {
            get { return _DummyCypher; }
            set { _DummyCypher = value; }
        }

        /// <summary>
        /// Optionaler Wert, kann keinen Wert haben
        /// </summary>
        public double? Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        /// <summary>
        /// Liste der Zusatzangaben für die Leistung
        /// </summary>
        public List<LeistungsZusatz> ZusatzItems
        {
            get { return _ZusatzItems; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds a <see cref="GnrZusatzangabe"/> to the internal <see cref="ZusatzItems"/>
        /// default list with a initial grouppostion of zero.
        /// </summary>
        /// <param name="zusatz">The zusatz type.</param>
        /// <param name="text">The text corresponding to the zusatz item.</param>
        public void AddGnrZusatz(GnrZusatzangabe zusatz, string text)
        {
            // Items get LeistungId 0 because a parsed entry is not yet bound to a stored Leistung.
            _ZusatzItems.Add(new LeistungsZusatz(0, zusatz, text, 0));
        }

        /// <summary>
        /// Adds a <see cref="GnrZusatzangabe"/> to the internal <see cref="ZusatzItems"/>
        /// default list with a given grouppostion.
        /// </summary>
        /// <param name="zusatz">The zusatz type.</param>
        /// <param name="text">The text corresponding to the zusatz item.</param>
        /// <param name="position">The grouppostion for the reception item.</param>
        public void AddGnrZusatz(GnrZusatzangabe zusatz, string text, int position)
        {
            // The caller chooses the group position, so items that belong together can share one
            // position when needed.
            _ZusatzItems.Add(new LeistungsZusatz(0, zusatz, text, position));
        }

        #endregion
    }
}

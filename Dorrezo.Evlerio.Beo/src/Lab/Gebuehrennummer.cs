/*
 * Holds one fee number attached to a lab result: the GNR code, its cost and other billing
 * attributes kept as strings, import and accounting flags, and an optional link to a service,
 * either as a Leistung object or as its ID alone. Finding's rules read GNR, CostsInCent and
 * LeistungID. The Leistung setter keeps LeistungID in step with the assigned object.
 */
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using System;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Lab
{
    /// <summary>
    /// Summary description for Gebuehrennummer.
    /// </summary>
    /// 
    [Serializable]
    [XmlTypeAttribute(Namespace = "Dorrezo.Evlerio.Beo.Lab")]
    [XmlRootAttribute(ElementName = "Gebuehrennummer", Namespace = "Dorrezo.Evlerio.Beo.Lab")]
    public class Gebuehrennummer
    {
        #region Serializable Properties
        private long? _GebuehrennummerID;
        private long? _ResultID;
        private string _GNR;
        /// <summary>
        /// Kept as text. Rule 384 in Finding only tests it for emptiness, so no numeric format is
        /// enforced.
        /// </summary>
        private string _CostsInCent;
        private string _TestType;
        private string _Multiplicator;
        private string _ExplanatoryStatement;
        private bool _ToImport;
        private bool _IsAccounted;
        private Leistung _Leistung;
        private long? _LeistungID;
        private AccountingAt _accAt;
        private GebuehrenOrdnung _gebuehrenOrdnungLDT;

        #region Privatabrechnung Veränderungszählung-RF - BEGIN

        /// <summary>
        /// Each constant equals the name of a property of this class.
        /// </summary>
        public const string C_GEBUEHRENNUMMER_ID = "GebuehrennummerID";
        public const string C_RESULT_ID = "ResultID";
        public const string C_G_N_R = "GNR";
        public const string C_COSTS_IN_CENT = "CostsInCent";
        public const string C_TEST_TYPE = "TestType";
        public const string C_MULTIPLICATOR = "Multiplicator";
        public const string C_EXPLANATORY_STATEMENT = "ExplanatoryStatement";
        public const string C_IS_ACCOUNTED = "IsAccounted";
        public const string C_LEISTUNG_ID = "LeistungID";

        #endregion Privatabrechnung Veränderungszählung-RF - END

        #endregion

        #region Volatile properties
        #endregion

        #region Constructors
        /// <summary>
        /// A new fee number starts marked for import, not accounted, and with AccountedAt set to
        /// Undefined.
        /// </summary>
        public Gebuehrennummer()
        {
            _ToImport = true;
            _IsAccounted = false;
            _accAt = AccountingAt.Undefined;
        }

        #endregion

        #region Public Properties

        public AccountingAt AccountedAt
        {
            get { return _accAt; }
            set { _accAt = value; }
        }

        public GebuehrenOrdnung GebuehrenOrdnungLDT
        {
            get { return _gebuehrenOrdnungLDT; }
            set { _gebuehrenOrdnungLDT = value; }
        }

        public long? GebuehrennummerID
        {
            get
            {
                return _GebuehrennummerID;
            }
            set
            {
                _GebuehrennummerID = value;
            }
        }
        public long? ResultID
        {
            get
            {
                return _ResultID;
            }
            set
            {
                _ResultID = value;
            }
        }
        /// <summary>
        /// A null or empty GNR is skipped by all three fee rules in Finding, but NumberOfGNR still
        /// counts the entry.
        /// </summary>
        public string GNR
        {
            get
            {
                return _GNR;
            }
            set
            {
                _GNR = value;
            }
        }
        public string CostsInCent
        {
            get
            {
                return _CostsInCent;
            }
            set
            {
                _CostsInCent = value;
            }
        }
        public string TestType
        {
            get
            {
                return _TestType;
            }
            set
            {
                _TestType = value;
            }
        }
        public string Multiplicator
        {
            get
            {
                return _Multiplicator;
            }
            set
            {
                _Multiplicator = value;
            }
        }
        public string ExplanatoryStatement
        {
            get
            {
                return _ExplanatoryStatement;
            }
            set
            {
                _ExplanatoryStatement = value;
            }
        }
        public bool IsAccounted
        {
            get
            {
                return _IsAccounted;
            }
            set
            {
                _IsAccounted = value;
            }
        }
        public bool ToImport
        {
            get
            {
                return _ToImport;
            }
            set
            {
                _ToImport = value;
            }
        }
        /// <summary>
        /// Assigning a Leistung also copies its LeistungId into LeistungID, which
        /// HasGNRWithLeistungen reads. Setting LeistungID directly leaves Leistung as it was, so
        /// the two can disagree.
        /// </summary>
        public Leistung Leistung
        {
            get
            {
                return _Leistung;
            }
            set
            {
                _Leistung = value;
                _LeistungID = _Leistung.LeistungId;
            }
        }
        public long? LeistungID
        {
            get
            {
                return _LeistungID;
            }
            set
            {
                _LeistungID = value;
            }
        }

        #endregion

    }
}

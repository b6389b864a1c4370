/*
 * Holds one device certificate as a flat record that mixes certificate data (id, cost center,
 * device type, manufacturer, number, validity date) with values Certificate and Material keep in
 * their own classes, such as Z_ID, M_ID, GOP and the descriptions. Two constructors fill it: a
 * short one for the certificate and device fields, and a long one that also sets the descriptive
 * and material fields. The properties are plain get/set pairs over the fields, with no validation
 * or conversion.
 */
using System;


namespace Dorrezo.Evlerio.Beo.RoundRobin
{
    /// <summary>
    /// Gerätezertifikat
    /// </summary>
    public class RVCertificate
    {
        #region Variablen

        /// <summary>
        /// Backs the RVCertificateID property; the field name and the property name differ.
        /// </summary>
        private long _RVZERTIFIKAT_ID;
        private long _CostCenterID;
        private string _BSNR;
        private long _Z_ID;
        /// <summary>
        /// A string here, while Certificate keeps ANALYT_ID as long?, so values copied between the
        /// two classes need converting.
        /// </summary>
        private string _AnalytID;
        private String _CertificateDescription;
        private string _GOP;
        private long _M_ID;
        /// <summary>
        /// Not nullable, unlike Material.Material_ID, so a missing material id cannot be stored
        /// here as null.
        /// </summary>
        private long _MaterialID;
        private string _MaterialDescription;
        private long _Typ;
        private string _Unittyp;
        private string _Manufacturer;
        private string _CertificateNo;
        /// <summary>
        /// Nullable, so a certificate can have no validity date; readers must handle null.
        /// </summary>
        private DateTime? _CertificateValidDate;

        #endregion Variablen

        #region Konstruktor

        public RVCertificate()
        { }

        /// <summary>
        /// Fills nine fields; AnalytID, CertificateDescription, MaterialID, MaterialDescription,
        /// BSNR and GOP keep their defaults, which are null for the strings and 0 for MaterialID.
        /// </summary>
        public RVCertificate(long RVCertificateID, long CostCenterID, long Z_ID,
                                long M_ID, long Typ, string Unittyp, string Manufacturer,
                                string CertificateNo, DateTime? CertificateValidDate)
        {
            // The RVCertificateID argument goes into _RVZERTIFIKAT_ID.
            _RVZERTIFIKAT_ID = RVCertificateID;
            _CostCenterID = CostCenterID;
            _Z_ID = Z_ID;
            _M_ID = M_ID;
            _Typ = Typ;
            _Unittyp = Unittyp;
            _Manufacturer = Manufacturer;
            _CertificateNo = CertificateNo;
            _CertificateValidDate = CertificateValidDate;

        }

        /// <summary>
        /// Makes the same nine assignments as the short constructor, then sets the remaining six
        /// fields, so every field is filled. The argument order differs from the field order, and
        /// BSNR and GOP come last.
        /// </summary>
        public RVCertificate(long RVCertificateID, long CostCenterID, long Z_ID,
                                long M_ID, long Typ, string Unittyp, string Manufacturer,
                                string CertificateNo, DateTime? CertificateValidDate,
                                string AnalytID, String CertificateDescription,
                                long MaterialID, string MaterialDescription, string BSNR,
                                string GOP)
        {
            _RVZERTIFIKAT_ID = RVCertificateID;
            _CostCenterID = CostCenterID;
            _Z_ID = Z_ID;
            _M_ID = M_ID;
            _Typ = Typ;
            _Unittyp = Unittyp;
            _Manufacturer = Manufacturer;
            _CertificateNo = CertificateNo;
            _CertificateValidDate = CertificateValidDate;
            _AnalytID = AnalytID;
            _CertificateDescription = CertificateDescription;
            _MaterialID = MaterialID;
            _MaterialDescription = MaterialDescription;
            _BSNR = BSNR;
            _GOP = GOP;


        }
        #endregion Konstruktor

        #region Property's

        /// <summary>
        /// ID des Gerätezertifikats (RoundRobin)
        /// </summary>
        public long RVCertificateID
        {
            get { return _RVZERTIFIKAT_ID; }
            set { _RVZERTIFIKAT_ID = value; }
        }
        /// <summary>
        /// ID der Betriebsstätte
        /// </summary>
        public long CostCenterID
        {
            get { return _CostCenterID; }
            set { _CostCenterID = value; }
        }

        /// <summary>
        /// BSNR der Arztpraxis
        /// </summary>
        public string BSNR
        {
            get { return _BSNR; }
            set { _BSNR = value; }
        }

        /// <summary>
        /// Zertifikatswürfel-ID
        /// </summary>
        public long Z_ID
        {
            get { return _Z_ID; }
            set { _Z_ID = value; }

        }

        /// <summary>
        /// Analyt-ID
        /// </summary>
        public string AnalytID
        {
            get { return _AnalytID; }
            set { _AnalytID = value; }

        }

        /// <summary>
        /// Beschreibung 
        /// </summary>
        public string CertificateDescription
        {
            get { return _CertificateDescription; }
            set { _CertificateDescription = value; }
        }

        /// <summary>
        /// Abrechnungsposition(en) kommagetrennt
        /// </summary>
        public string GOP
        {
            // Kept as a single string; any splitting into single positions is left to the caller.
            get { return _GOP; }
            set { _GOP = value; }
        }

        /// <summary>
        /// Wuerfel_ID
        /// </summary>
        public long M_ID
        {
            get { return _M_ID; }
            set { _M_ID = value; }
        }

        /// <summary>
        /// Material-ID
        /// </summary>
        public long MaterialID
        {
            get { return _MaterialID; }
            set { _MaterialID = value; }
        }

        /// <summary>
        /// Materialbezeichnung
        /// </summary>
        public string MaterialDescription
        {
            get { return _MaterialDescription; }
            set { _MaterialDescription = value; }
        }

        /// <summary>
        /// Typ
        /// </summary>
        public long Typ
        {
            get { return _Typ; }
            set { _Typ = value; }
        }

        /// <summary>
        /// Gerätetyp
        /// </summary>
        public string Unittyp
        {
            get { return _Unittyp; }
            set { _Unittyp = value; }
        }

        /// <summary>
        /// Hersteller
        /// </summary>
        public string Manufacturer
        {
            get { return _Manufacturer; }
            set { _Manufacturer = value; }
        }

        /// <summary>
        /// Zertifikats-Nr für das Gerät
        /// </summary>
        public string CertificateNo
        {
            get { return _CertificateNo; }
            set { _CertificateNo = value; }
        }

        /// <summary>
        /// Datum bis zu diesem Tag ist das Zertifikat gültig
        /// </summary>
        public DateTime? CertificateValidDate
        {
            // Returned as stored; nothing here compares it with the current date.
            get { return _CertificateValidDate; }
            set { _CertificateValidDate = value; }
        }

        #endregion Property's
    }
}

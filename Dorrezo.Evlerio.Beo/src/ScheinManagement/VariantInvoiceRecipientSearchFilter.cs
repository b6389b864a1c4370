/*
 * Carries optional search criteria for variant invoice recipients; every criterion is nullable, so
 * an unset value can be told apart from 0. For XML, SerializableUsage stands in for Usage and
 * writes it as a byte.
 */
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
    public class VariantInvoiceRecipientSearchFilter
    {
        #region variables
        private long? _VariantInvoiceRecipientID;
        private long? _PatientID;
        private long? _ScheinID;
        private VariantInvoiceRecipientUsageType? _Usage;
        #endregion

        #region properties
        public long? VariantInvoiceRecipientID
        {
            get { return this._VariantInvoiceRecipientID; }
            set { this._VariantInvoiceRecipientID = value; }
        }

        public long? PatientID
        {
            get { return this._PatientID; }
            set { this._PatientID = value; }
        }

        public long? ScheinID
        {
            get { return this._ScheinID; }
            set { this._ScheinID = value; }
        }

        /// <summary>
        /// Left out of XML; SerializableUsage writes the same _Usage field in its place.
        /// </summary>
        [XmlIgnoreAttribute()]
        public VariantInvoiceRecipientUsageType? Usage
        {
            get { return _Usage; }
            set { _Usage = value; }
        }

        [XmlElement("Usage")]
        public byte? SerializableUsage
        {
            get { return _Usage.HasValue ? (byte?)_Usage.Value : (byte?)null; }
            // Casts any byte to the enum without a range check, so a byte with no matching member
            // is still stored.
            set { _Usage = value.HasValue ? (VariantInvoiceRecipientUsageType?)(VariantInvoiceRecipientUsageType)(value.Value) : (VariantInvoiceRecipientUsageType?)null; }
        }
        #endregion

        public VariantInvoiceRecipientSearchFilter() { }
    }
}

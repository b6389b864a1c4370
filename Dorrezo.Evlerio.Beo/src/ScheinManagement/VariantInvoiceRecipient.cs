using System;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
    /// <summary>
    /// Enthaelt alle Informationen fuer den abweichenden Rechnungsempfaenger
    /// Ergaenzt ist der Patient sowie Nutzung des abweichenden Rechnungsempfaengers.
    /// </summary>
    public class VariantInvoiceRecipient : InsuranceHolder
    {
        #region vars

        private long _VariantInvoiceReceiptID;
        private string _Salutation;
        private long _PatientID;
        /// <summary>
        /// New recipients default to letter mail to the patient.
        /// </summary>
        private VariantInvoiceRecipientUsageType _Usage = VariantInvoiceRecipientUsageType.MailToPatient;
        #endregion

        #region properties

        /// <summary>
        /// InsuranceHolderID wird hier in der Oberflaeche ausgeblendet.
        /// </summary>
        [Browsable(false)]
        public override long InsuranceHolderId
        {
            set
            {
                base.InsuranceHolderId = value;
            }
            get
            {
                return base.InsuranceHolderId;
            }
        }

        /// <summary>
        /// ID des Abweichender Rechnungsempfängers
        /// </summary>
        public long VariantInvoiceReceiptID
        {
            get
            {
                return _VariantInvoiceReceiptID;
            }
            set
            {
                _VariantInvoiceReceiptID = value;
            }
        }

        /// <summary>
        /// Anrede des Abweichenden Rechnungsempfängers
        /// </summary>
        public string Salutation
        {
            get
            {
                return _Salutation;
            }
            set
            {
                _Salutation = value;
            }
        }

        /// <summary>
        /// Patienten-ID
        /// </summary>
        public long PatientID
        {
            get
            {
                return _PatientID;
            }
            set
            {
                _PatientID = value;
            }
        }

        /// <summary>
        /// Gibt an ob der Rechnungsempfänger für den Mailversand (Brief) 
        /// oder die Rechnung (Rechnung PVS) verwendet wird.
        /// </summary>
        public VariantInvoiceRecipientUsageType Usage
        {
            get
            {
                return _Usage;
            }
            set
            {
                _Usage = value;
            }
        }

        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        public VariantInvoiceRecipient() : base() { }

        /// <summary>
        /// True when every name and address field is null, empty or only spaces. Tabs and other
        /// whitespace count as content, because only spaces are trimmed.
        /// </summary>
        public bool CheckIsEmpty()
        {
            bool isEmpty = true;
            string[] attribs = { Salutation, Title, NameAffix, Name, FirstName, Address, ZipCode, City };
            foreach (string attrib in attribs)
            {
                if (!string.IsNullOrEmpty(attrib) && !string.IsNullOrEmpty(attrib.Trim(' ')))
                {
                    isEmpty = false;
                }
            }
            return isEmpty;
        }
    }
}

using System;

namespace Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement
{
    /// <summary>
    /// Informationsklasse, die fuer PatientReceipts speichert, wann diese gedruckt wurden.
    /// (Auch zu Archivzwecken gespeichert werden)
    /// </summary>
    [Serializable()]
    public class PrintDate
    {
        /// <summary>
        /// A single print entry; the parameterless constructor is kept for serialization and leaves
        /// Date at its default value.
        /// </summary>
        private DateTime _Date;
        private Boolean _Printed;

        public PrintDate()
        {
        }

        public PrintDate(DateTime date, Boolean printed)
        {
            this.Date = date;
            this.Printed = printed;
        }

        /// <summary>
        /// Gibt an, ob es tatsaechlich einen Ausdruck gab. 
        /// Printed ist false, wenn die Debitoren KT's gemeinsam und als mehr als nur ein 
        /// PatientReceipt gedruckt werden, (der Druckvermerk aber fuer jedes der Receipts notwendig ist)
        /// i.E.: Bei DK werden PatientReceipts der 2. Stunde am selben Tag mit den Daten der 1. Stunde 
        /// gemeinsam gedruckt und gelten hier als "silent"-prints.
        /// </summary>
        public Boolean Printed
        {
            get { return _Printed; }
            set { _Printed = value; }
        }

        public DateTime Date
        {
            get { return _Date; }
            set { _Date = value; }
        }
    }
}

/*
 * Keeps a receipt's print history as an ordered list of PrintDate entries; Add appends, so index 0
 * is the first print.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement
{
    [Serializable()]
    public class ReceiptPrintDates
    {
        private List<PrintDate> _PrintDates = new List<PrintDate>();

        public ReceiptPrintDates()
        {
        }

        /// <summary>
        /// Neuen PrintDate mit Printed=true hinzufuegen
        /// </summary>
        /// <param name="date"></param>
        public void Add(DateTime date)
        {
            // The single-argument form records a real print, with Printed set to true.
            this.Add(date, true);
        }

        /// <summary>
        /// Neuen PrintDate hinzufuegen
        /// </summary>
        /// <param name="date"></param>
        /// <param name="printed"></param>
        public void Add(DateTime date, Boolean printed)
        {
            _PrintDates.Add(new PrintDate(date, printed));
        }

        public List<PrintDate> PrintDates
        {
            get { return this._PrintDates; }
            set { this._PrintDates = value; }
        }

        public Int32 Count
        {
            // Counts every entry, silent prints with Printed false included.
            get { return this._PrintDates.Count; }
        }

        public DateTime this[Int32 index]
        {
            // Returns only the date, so callers reading through the indexer cannot see whether
            // that entry was a real print.
            get { return this._PrintDates[index].Date; }
        }


    }
}

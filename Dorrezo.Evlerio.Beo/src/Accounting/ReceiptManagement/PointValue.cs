/*
 * One numeric value with its inclusive validity range, as held in the PatientReceiptOptions table;
 * nothing checks that ValidFrom precedes ValidUntil.
 */
using System;
using System.Linq;

namespace Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement
{
    public class PointValue
    {
        public Double Value { get; set; }
        public DateTime ValidFrom { get; set; }
        public DateTime ValidUntil { get; set; }

        public PointValue(Double value, DateTime from, DateTime until)
        {
            this.Value = value;
            this.ValidFrom = from;
            this.ValidUntil = until;
        }
    }
}

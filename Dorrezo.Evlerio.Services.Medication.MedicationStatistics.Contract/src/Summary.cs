/*
 * Holds a serializable statistics summary and hands itself to an ISummaryControl through BindTo,
 * which throws on a null control.
 */
using System;

namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
    /// <summary>
    /// The debugger view divides FullCosts and EstimatedPayment by 100 before currency formatting,
    /// so a stored 1250 displays as 12.50 in the current culture's currency.
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("full costs: {(this.FullCosts/100d).ToString(\"c\")}; level: {this.EstimatedPaymentLevel}; payment: {(this.EstimatedPayment/100d).ToString(\"c\")}")]
    public class Summary
    {
        public PrescriptionPartCollection
            PrescriptionParts { get; set; }
        public int EstimatedPaymentLevel { get; set; }
        public int EstimatedPayment { get; set; }
        public int FullCosts { get; set; }
        public int PatientsCount { get; set; }

        public void BindTo(ISummaryControl control)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }

            control.Load(this);
        }
    }
}

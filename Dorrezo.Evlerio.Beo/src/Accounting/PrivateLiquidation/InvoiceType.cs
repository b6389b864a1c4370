using System;
using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    /// <summary>
    /// Kind of a private invoice: a medical invoice, an income or a credit note.
    /// </summary>
    [Serializable]
    public enum InvoiceType
    {
        [DisplayText("Arztrechnung")]
        MedInvoice = 0,
        [DisplayText("Einnahme")]
        Income = 1,
        [DisplayText("Gutschrift")]
        Credit = 2
    }

    /// <summary>
    /// Who a private invoice is addressed to; None (Undef) selects both.
    /// </summary>
    [Serializable]
    public enum InvoiceAccountingType
    {
        [DisplayText("Alle")]
        None = 0,
        [DisplayText("Alle")]
        Undef = None,
        [DisplayText("Arzt")]
        Doctor = 1,
        [DisplayText("Patient")]
        Patient = 2
    }
}

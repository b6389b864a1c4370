/*
 * Groups the filter values into one value type whose fields are internal, so only code in this
 * assembly reads or sets them; both dates and pNR are nullable and may stay unset.
 */
using System;
using Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation;

namespace Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation
{
    /// <summary>
    /// Wrapper to pass filtercriteria to the service
    /// </summary>
    public struct FilterCriteria
    {
        internal long selectedCPID;
        internal InvoiceAccountingType selectedAT;
        internal DateTime? datumAb;
        internal DateTime? datumBis;
        internal String pName;
        internal long? pNR;
        internal String rNr;
    }
}

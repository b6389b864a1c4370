using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement
{
    [Serializable]
    public enum ReceiptPrintableStatus
    {
        MissingLeistungen,
        MissingPointValue,
        Ok,
    }
}

using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Phr
{
    [Serializable]
    public enum PrgExportStatus
    {
        Exported,
        ExportFailed,
        ExportInProgress,
        NoExport,
        NoInterestingPhrEntry,
        None,
        NotExportable,
        NotExported,
        NotForPrg,
        NotReady,
        Undefined,
        WaitingForExport,
    }
}

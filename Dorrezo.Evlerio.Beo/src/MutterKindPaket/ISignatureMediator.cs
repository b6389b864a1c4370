using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    public interface ISignatureMediator
    {
         Dorrezo.Evlerio.Security.CareProvider SelectedCareProvider { get; }
         Dorrezo.Evlerio.Security.CostCenterBase SelectedCostCenter { get; }
    }
}

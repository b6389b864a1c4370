using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    public interface ISignatureMediator
    {
         Dorrezo.Evlerio.Security.Party SelectedCareProvider { get; set; }
         object SelectedCostCenter { get; set; }
    }
}

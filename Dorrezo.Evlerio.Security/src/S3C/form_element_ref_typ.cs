using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class form_element_ref_typ : vergleichswert_typ
    {
    }
}

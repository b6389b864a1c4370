using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class origination_dttm_typ : v_date_typ
    {
    }
}

using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Common
{
    [Serializable]
    public partial class CommonFileWatcher
    {
        public static void Dispose() { throw new NotImplementedException(); }
    }
}

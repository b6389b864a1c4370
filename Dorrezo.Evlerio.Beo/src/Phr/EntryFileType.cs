using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Phr
{
    [Serializable]
    public enum EntryFileType
    {
        Blob,
        FormPrint,
        Image,
        Other,
        Verweis,
        Video,
    }
}

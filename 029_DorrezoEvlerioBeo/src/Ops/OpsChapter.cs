using System;

namespace Dorrezo.Evlerio.Beo.Ops
{
    /// <summary>
    /// A chapter of the OPS procedure catalogue.
    /// </summary>
    [Serializable]
    public class OpsChapter
    {
        public long ChapterID { get; set; }

        public string ChapterName { get; set; }

        public string ChapterNumber { get; set; }
    }
}

using System;
using System.Xml;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    /// <summary>
    /// Base of the child examinations (U1 to U10/J1): an examination with author and
    /// organisation, its CDA document and the local data document it was read with.
    /// </summary>
    [Serializable]
    public partial class UntersuchungBO : ExaminationBO
    {
        public string CDAVersion { get; set; }

        public XmlDocument CDA { get; set; }

        public XmlDocument LocalData { get; set; }
    }
}

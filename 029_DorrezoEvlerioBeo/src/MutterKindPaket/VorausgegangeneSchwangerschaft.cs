using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    [Serializable]
    public partial class VorausgegangeneSchwangerschaft
    {
        public object GetVorausgegangeneSwDauerForCda() { throw new NotImplementedException(); }
        public void NotifyChanged(string p0) { throw new NotImplementedException(); }
        public void SetVorausgegangeneSwDauerFromCdaValue(int? p0) { throw new NotImplementedException(); }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.VorausgegangeneSchwangerschaftKind> VorausgegangeneSchwangerschaftKindList { get; set; }
        public static object VorausgegangeneSwAnmerkungen { get; set; }
        public static object VorausgegangeneSwAusgang { get; set; }
        public object VorausgegangeneSwDauerTage { get; set; }
        public object VorausgegangeneSwDauerWochen { get; set; }
        public static object VorausgegangeneSwGeschlecht { get; set; }
        public static object VorausgegangeneSwGewicht { get; set; }
        public short? VorausgegangeneSwJahr { get; set; }
        public string VorausgegangeneSwSchwangerschaftsverlauf { get; set; }
    }
}

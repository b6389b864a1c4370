using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    [Serializable]
    public partial class VorausgegangeneSchwangerschaft
    {
        /// <summary>The length of the pregnancy in days (weeks times 7 plus days); null when neither is given.</summary>
        public int? GetVorausgegangeneSwDauerForCda()
        {
            if (!VorausgegangeneSwDauerWochen.HasValue && !VorausgegangeneSwDauerTage.HasValue) return null;
            return (VorausgegangeneSwDauerWochen ?? 0) * 7 + (VorausgegangeneSwDauerTage ?? 0);
        }
        public void NotifyChanged(string p0) { throw new NotImplementedException(); }
        public void SetVorausgegangeneSwDauerFromCdaValue(int? p0) { throw new NotImplementedException(); }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.MutterKindPaket.VorausgegangeneSchwangerschaftKind> VorausgegangeneSchwangerschaftKindList { get; set; }
        public static object VorausgegangeneSwAnmerkungen { get; set; }
        public static object VorausgegangeneSwAusgang { get; set; }
        public int? VorausgegangeneSwDauerTage { get; set; }
        public int? VorausgegangeneSwDauerWochen { get; set; }
        public static object VorausgegangeneSwGeschlecht { get; set; }
        public static object VorausgegangeneSwGewicht { get; set; }
        public short? VorausgegangeneSwJahr { get; set; }
        public string VorausgegangeneSwSchwangerschaftsverlauf { get; set; }
    }
}

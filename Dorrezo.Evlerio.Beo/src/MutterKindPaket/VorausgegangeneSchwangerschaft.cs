using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    [Serializable]
    public partial class VorausgegangeneSchwangerschaft : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>The length of the pregnancy in days (weeks times 7 plus days); null when neither is given.</summary>
        public int? GetVorausgegangeneSwDauerForCda()
        {
            if (!VorausgegangeneSwDauerWochen.HasValue && !VorausgegangeneSwDauerTage.HasValue) return null;
            return (VorausgegangeneSwDauerWochen ?? 0) * 7 + (VorausgegangeneSwDauerTage ?? 0);
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>Raises PropertyChanged for the property (its children report their changes here).</summary>
        public void NotifyChanged(string propertyName) { PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
        /// <summary>Sets weeks and days from the length in days that the CDA holds (GetVorausgegangeneSwDauerForCda's inverse).</summary>
        public void SetVorausgegangeneSwDauerFromCdaValue(int? lengthInDays)
        {
            VorausgegangeneSwDauerWochen = lengthInDays.HasValue ? lengthInDays.Value / 7 : (int?)null;
            VorausgegangeneSwDauerTage = lengthInDays.HasValue ? lengthInDays.Value % 7 : (int?)null;
        }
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

using System.ComponentModel;

namespace Dorrezo.Evlerio.Module.GDT
{
    /// <summary>
    /// Einstellungen der zurück zu schreibenden GDT-Verfahren sowie der als Standard zu verwendenden
    /// Verfahren, falls das angesprochene Programm keine Angaben über durchgeführte
    /// Verfahren liefert.
    /// </summary>
    public class GDTVerfahrenSettings
    {
        private GDTVerfahrenListe _gdtVerfListe = new GDTVerfahrenListe();

        /// <summary>
        /// Liste der als Möglichkeiten zurück geschriebenen Verfahren nach erfolgeter
        /// Untersuchung. Hier können die Belegungen z.B. für die erfolgten Untersuchungen Langzeit-EKG, 
        /// Labor, Hauttests, Gesundheitsuntersuchung, etc vergeben werden.
        /// </summary>

        [TypeConverter(typeof(GDTVerfahrenListeConverter))]
        [DisplayName("Gelieferte GDT-Verfahren")]
        [Category("GDT-Verfahren")]
        [Description("Das anzusteuernde Programm liefert u.U. verschiedene Bezeichner " +
            "für eine erfolgte Untersuchung. Diese Bezeichner können in der Karteikarte " +
            "des PVS in beliebig einstellbare Zeilen zurückgeschrieben werden.")]
        public GDTVerfahrenListe ConfiguredGDTVerfahren
        {
            get { return _gdtVerfListe; }
            // The empty name tells listeners that the whole settings object changed, not just one
            // property.
            set { _gdtVerfListe = value; OnPropertyChanged(string.Empty); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // The null check makes raising the event safe when nobody has subscribed.
            if (PropertyChanged != null)
            {
                PropertyChangedEventArgs args = new PropertyChangedEventArgs(propertyName);
                PropertyChanged(this, args);
            }
        }
    }
}

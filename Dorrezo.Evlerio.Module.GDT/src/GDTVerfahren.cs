using System.ComponentModel;

namespace Dorrezo.Evlerio.Module.GDT
{
    /// <summary>
    /// Klasse für ein mögliches GDT-Verfahren
    /// </summary>
    [TypeConverter(typeof(GDTVerfahrenConverter))]
    [Category("GDT-Verfahren")]
    public class GDTVerfahren
    {
        /// <summary>
        /// The cached state must be recomputed in the constructor and in both setters; IsSet only
        /// returns this field.
        /// </summary>
        private bool _isSet = false;

        /// <summary>
        /// Erstellt eine neue leere Instanz
        /// </summary>
        public GDTVerfahren()
            : this("Neuer Modus", "")
        {

        }

        /// <summary>
        /// Erstellt eine neue Instanz mit Bezeichnung und Zeilentyp
        /// </summary>
        public GDTVerfahren(string Name, string SetTo)
        {
            this._Name = Name;
            this._SetTo = SetTo;
            // Like the setters, this constructor treats the placeholder name "nicht
            // konfiguriert" as unconfigured.
            if (this._Name.Length > 0 && this._SetTo.Length > 0 && this._Name != "nicht konfiguriert")
            {
                this._isSet = true;
            }
            else
            {
                _isSet = false;
            }
        }

        /// <summary>
        /// Gibt an ob das Verfahren konfiguriert wurde, oder leer ist
        /// </summary>
        [Browsable(false)]
        public bool IsSet
        {
            get
            {
                return _isSet;
            }
        }

        private string _Name = "nicht konfiguriert";
        /// <summary>
        /// Name des GDT-Verfahrens, z.B. EKG, Gesundheitsuntersuchung, etc.
        /// Der modellierte Name bezieht sich auf die Programm-interne Bezeichnung des jeweiligen Verfahrens
        /// </summary>
        [DisplayName("Bezeichnung")]
        [Description("Der Name des Verfahrens, z.B. EKG01")]
        [RefreshProperties(RefreshProperties.All)]
        [NotifyParentProperty(true)]
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                // Assigning null throws here on Length, since the value is not checked.
                if (this._Name.Length > 0 && this._SetTo.Length > 0)
                {
                    // The placeholder text counts as unconfigured and must match the field default
                    // exactly.
                    if (this._Name != "nicht konfiguriert")
                    {
                        this._isSet = true;
                    }
                    else
                    {
                        this._isSet = false;
                    }
                }
                else
                {
                    this._isSet = false;
                }
            }
        }

        private string _SetTo = "N";
        /// <summary>
        /// Setzen der GDT-Untersuchungsart in der Karteikarte, z.B. als Verlaufseintrag 'V'
        /// </summary>
        [DisplayName("Eintrag als Zeilentyp/Kürzel:")]
        [Description("Der Eintrag, unter dem dieses Verfahren bei der Rückgabe im PVS erscheinen soll z.B. B (Befund). Wird hier 'ignore' eingetragen, so wird die entspr. Untersuchungsart ignoriert und nicht ans PVS zurückgeschrieben.")]
        [RefreshProperties(RefreshProperties.All)]
        [NotifyParentProperty(true)]

        public string SetTo
        {
            get
            {
                return _SetTo;
            }
            set
            {
                _SetTo = value;
                // Same rule as in Name; "ignore" counts as set, because it still has to reach the
                // write-back logic that skips the procedure.
                if (this._SetTo.Length > 0 && this._Name.Length > 0)
                {
                    if (this._Name != "nicht konfiguriert")
                    {
                        this._isSet = true;
                    }
                    else
                    {
                        this._isSet = false;
                    }
                }
                else
                {
                    this._isSet = false;
                }
            }
        }

        /// <summary>
        /// gibt den Bezeichner für das das zurückgegeben GDT-Verfahren zurück
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return _Name;
        }

    }
}
